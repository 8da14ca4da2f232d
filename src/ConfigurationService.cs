/*
 * Decides at startup whether to read an existing encrypted settings file beside the executable or
 * run a first-run setup, and keeps the result in CurrentConfig for the rest of the program.
 * Loading reads a 16-byte salt and a 16-byte IV from the head of the file, derives an AES-256 key
 * from the MasterPassword constant with PBKDF2, decrypts the remainder and deserializes the JSON
 * into ApplicationConfig. When the file exists, any load failure falls back to in-memory defaults
 * and still reports success. A missing file leads to a password prompt, then the settings form,
 * then SaveConfiguration, which writes the file and sets CurrentConfig. InitializeAndLoadConfig
 * must run before CurrentConfig is read, and CurrentConfig is null only when it returns false.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using NLog;
using Microsoft.VisualBasic; // For InputBox
using System.Windows.Forms; // For MessageBox

namespace ZenbeLix
{
    /// <summary>
    /// Manages loading, saving (encrypted), and access to application settings.
    /// </summary>
    public class ConfigurationService
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The same constant is passed to both EncryptToFile and DecryptFromFile, so any file
        /// written by SaveConfiguration can be read back by InitializeAndLoadConfig without a
        /// prompt; the first-run prompt is only compared against it.
        /// </summary>
        private const string MasterPassword = "CHANGE_ME_MASTER_PASSWORD";

        /// <summary>
        /// Gets the currently active configuration. Can be null if loading failed.
        /// </summary>
        public ApplicationConfig CurrentConfig { get; private set; }

        /// <summary>
        /// Resolved once per instance from the application base directory, so the file's location
        /// depends on where the executable runs from, not on the current working directory.
        /// </summary>
        private readonly string _configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dashboard_config.enc");

        public ConfigurationService()
        {
            Logger.Info("ConfigurationService created.");
        }

        /// <summary>
        /// Initializes the service by loading the encrypted configuration file.
        /// If the file doesn't exist, it prompts for a password and runs setup.
        /// </summary>
        /// <returns>True if configuration is successfully loaded or created, False if an unrecoverable error occurs.</returns>
        public bool InitializeAndLoadConfig()
        {
            try
            {
                if (File.Exists(_configFilePath))
                {
                    Logger.Info($"Configuration file found at {_configFilePath}. Attempting to load.");
                    try
                    {
                        // On an existing file the user is never prompted; decryption always uses
                        // the constant.
                        string decryptedJson = DecryptFromFile(_configFilePath, MasterPassword); // Use hardcoded password directly
                        CurrentConfig = JsonConvert.DeserializeObject<ApplicationConfig>(decryptedJson);
                        if (CurrentConfig == null)
                        {
                            Logger.Error("Failed to deserialize config file (returned null). File might be corrupted. Loading defaults.");
                            MessageBox.Show("Falha ao ler o arquivo de configuração (pode estar corrompido). Carregando configurações padrão.", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            CurrentConfig = new ApplicationConfig(); // Default config
                        }
                        else
                        {
                            Logger.Info("Configuration loaded successfully.");
                        }
                        // Also reached after falling back to defaults on a null result; those
                        // defaults are not written back, so the damaged file stays on disk until
                        // the next successful save replaces it.
                        return true;
                    }
                    catch (CryptographicException cryptEx)
                    {
                        // A wrong derived key or altered bytes usually show up as a padding error
                        // raised while decrypting, which lands here.
                        Logger.Error(cryptEx, "Decryption failed. File might be corrupted (password is hardcoded).");
                        MessageBox.Show("Falha ao descriptografar o arquivo de configuração. O arquivo pode estar corrompido.", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CurrentConfig = new ApplicationConfig(); // Default config
                        return true;
                    }
                    catch (JsonException jsonEx)
                    {
                        Logger.Error(jsonEx, "JSON Deserialization failed. File is likely corrupted.");
                        MessageBox.Show("Falha ao deserializar o arquivo de configuração (JSON inválido). O arquivo pode estar corrompido.", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CurrentConfig = new ApplicationConfig(); // Default config
                        return true; // Continue with defaults after loading error
                    }
                     catch (Exception ex) // Catch other potential load errors
                    {
                         // Also covers the file vanishing between the File.Exists check and the
                         // open, since FileMode.Open then throws FileNotFoundException.
                         Logger.Error(ex, "Unexpected error loading configuration file.");
                         MessageBox.Show("Erro inesperado ao carregar configuração:\n" + ex.Message, "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                         CurrentConfig = new ApplicationConfig(); // Default config
                         return true; // Continue with defaults
                    }
                }
                else
                {
                    Logger.Info($"Configuration file not found at {_configFilePath}. Initiating first-run setup.");

                    string password = PromptForPassword("Primeira execução detectada.\nDigite a senha mestre para criar a configuração inicial:");
                    // Interaction.InputBox returns an empty string when the user cancels, and
                    // PromptForPassword returns null if the box cannot be shown; both are treated
                    // as a cancelled setup.
                    if (string.IsNullOrEmpty(password))
                    {
                        Logger.Warn("Password entry cancelled during first run. Application will exit.");
                        MessageBox.Show("Criação da configuração cancelada. A aplicação será fechada.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CurrentConfig = null; // No config available
                        return false; // Indicate failure
                    }

                    // Plain string equality, so the comparison is case-sensitive and exact, with
                    // no trimming of spaces.
                    if (password == MasterPassword) // Compare with hardcoded password
                    {
                        Logger.Info("Master password verified for first run.");
                        ApplicationConfig initialConfig = ShowSettingsFormAndGetConfig();

                        if (initialConfig != null)
                        {
                            Logger.Info("Saving initial configuration from user/defaults.");
                            // On success SaveConfiguration has already set CurrentConfig to
                            // initialConfig, so no further assignment is needed before returning.
                            if (SaveConfiguration(initialConfig)) // This saves with hardcoded password
                            {
                                return true; // Successfully created and loaded initial config
                            }
                            else
                            {
                                MessageBox.Show("Falha crítica ao salvar a configuração inicial. A aplicação não pode continuar.", "Erro Fatal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CurrentConfig = null; // No config available
                                return false; // Indicate failure
                            }
                        }
                        else
                        {
                            Logger.Warn("Configuration setup cancelled by user. Application will exit.");
                            MessageBox.Show("Configuração inicial cancelada. A aplicação será fechada.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            CurrentConfig = null; // No config available
                            return false; // Indicate failure
                        }
                    }
                    else
                    {
                        Logger.Error("Incorrect master password entered during first run. Application will exit.");
                        MessageBox.Show("Senha mestre incorreta para configuração inicial. A aplicação será fechada.", "Erro Fatal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CurrentConfig = null; // No config available
                        return false; // Indicate failure
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything not handled inside the branches, such as an exception thrown
                // while the settings form is open, and ends startup with false.
                Logger.Fatal(ex, "Critical error during configuration load/create process.");
                MessageBox.Show($"Erro crítico irrecuperável durante o carregamento da configuração:\n{ex.Message}\nA aplicação será fechada.", "Erro Fatal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CurrentConfig = null; // No config available
                return false; // Indicate failure
            }
        }

        /// <summary>
        /// Saves the provided configuration object to the encrypted file.
        /// </summary>
        /// <param name="config">The configuration object to save.</param>
        /// <returns>True if save was successful, False otherwise.</returns>
        public bool SaveConfiguration(ApplicationConfig config)
        {
            // A null config is refused with only a log entry, no dialog, and CurrentConfig is left
            // unchanged.
            if (config == null)
            {
                 Logger.Error("Attempted to save null configuration.");
                 return false;
            }
            try
            {
                Logger.Info("Serializing and encrypting configuration...");
                string json = JsonConvert.SerializeObject(config, Formatting.Indented);
                EncryptToFile(json, _configFilePath, MasterPassword); // Use hardcoded password directly
                // Reached only after EncryptToFile returns without throwing; on any failure the
                // previous in-memory config stays active.
                CurrentConfig = config; // Update in-memory config only on successful save
                Logger.Info($"Configuration saved successfully to {_configFilePath}");
                return true;
            }
            catch (JsonException jsonEx)
            {
                Logger.Error(jsonEx, "Error serializing configuration.");
                MessageBox.Show($"Erro ao preparar configuração para salvar:\n{jsonEx.Message}", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (CryptographicException cryptEx)
            {
                Logger.Error(cryptEx, "Error encrypting configuration.");
                MessageBox.Show($"Erro de criptografia ao salvar configuração:\n{cryptEx.Message}", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (IOException ioEx)
            {
                Logger.Error(ioEx, "Error writing configuration file.");
                MessageBox.Show($"Erro de I/O ao salvar configuração:\n{ioEx.Message}", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
             catch (Exception ex)
            {
                Logger.Error(ex, "Unexpected error saving configuration.");
                MessageBox.Show($"Erro inesperado ao salvar configuração:\n{ex.Message}", "Erro de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // --- Cryptography Helpers ---
        private void EncryptToFile(string plainText, string filePath, string password)
        {
            // A fresh random salt on every save gives a different key each time, so saving the
            // same settings twice produces different file bytes.
            byte[] salt = GenerateSalt();
            byte[] key = DeriveKey(password, salt);

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                // The IV is random for each save and, at the AES block size, 16 bytes long,
                // matching the fixed-size IV buffer DecryptFromFile reads.
                aesAlg.GenerateIV(); // Generate IV *after* setting key
                byte[] iv = aesAlg.IV; // Get the generated IV

                // These settings must match those in DecryptFromFile; changing either side makes
                // existing files fail to decrypt and fall back to defaults.
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;

                // FileMode.Create truncates an existing file or creates a new one, so the previous
                // contents are gone as soon as the stream opens.
                using (FileStream fsEncrypt = new FileStream(filePath, FileMode.Create))
                {
                    // Layout written here is salt, then IV, then ciphertext; DecryptFromFile reads
                    // the two headers back in this same order.
                    fsEncrypt.Write(salt, 0, salt.Length); // Write salt

                    fsEncrypt.Write(iv, 0, iv.Length); // Write IV

                    using (ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, iv))
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(fsEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                            csEncrypt.Write(plainBytes, 0, plainBytes.Length);
                            // Writes the final block with PKCS7 padding, which always adds 1 to 16
                            // bytes; for example 100 bytes of JSON become 112 bytes of ciphertext,
                            // giving a 144-byte file.
                            csEncrypt.FlushFinalBlock();
                        }
                    }
                }
            }
        }

        private string DecryptFromFile(string filePath, string password)
        {
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];

            using (FileStream fsDecrypt = new FileStream(filePath, FileMode.Open))
            {
                // 32 is the combined salt and IV header size; shorter files cannot contain them
                // and are reported as a CryptographicException so the caller falls back to
                // defaults.
                if (fsDecrypt.Length < 32) { throw new CryptographicException("Invalid encrypted file format (too short)."); }

                fsDecrypt.Read(salt, 0, salt.Length); // Read salt

                fsDecrypt.Read(iv, 0, iv.Length); // Read IV

                // Must use the same iteration count, hash and key length as when the file was
                // written, otherwise the key differs and decryption fails.
                byte[] key = DeriveKey(password, salt); // Derive key using hardcoded password

                // Decrypt ciphertext
                using (Aes aesAlg = Aes.Create())
                {
                    aesAlg.Key = key;
                    aesAlg.IV = iv; // Use the IV read from the file
                    aesAlg.Mode = CipherMode.CBC;
                    aesAlg.Padding = PaddingMode.PKCS7;

                    // After the two header reads the file stream is positioned at byte 32, so the
                    // CryptoStream consumes only the ciphertext.
                    using (ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV))
                    using (CryptoStream csDecrypt = new CryptoStream(fsDecrypt, decryptor, CryptoStreamMode.Read))
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt, Encoding.UTF8))
                    {
                        // Padding is checked when the final block is read, so a mismatched key
                        // usually fails inside this call rather than at stream creation.
                        return srDecrypt.ReadToEnd();
                    }
                }
            }
        }

        private byte[] DeriveKey(string password, byte[] salt)
        {
            // PBKDF2 with SHA-256 and 10000 iterations; changing any of these parameters makes
            // every existing file unreadable.
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(32); // 32 bytes for AES-256 key
            }
        }

        private byte[] GenerateSalt()
        {
            // The 16-byte length is the salt size DecryptFromFile expects; changing it here
            // without changing the reader shifts the IV and ciphertext offsets.
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return salt;
        }

        // --- UI Interaction Helpers (require Microsoft.VisualBasic) ---

        private string PromptForPassword(string promptMessage)
        {
             try
             {
                // Passing -1 for both positions lets the box use its default centred placement; an
                // empty default response means cancelling and submitting nothing look the same to
                // the caller.
                return Interaction.InputBox(promptMessage, "Senha Mestre", "", -1, -1);
             }
             catch (Exception ex) {
                 Logger.Error(ex, "Failed to show password input box (Microsoft.VisualBasic reference might be missing).");
                 MessageBox.Show("Erro ao solicitar senha. Verifique as dependências do projeto (Microsoft.VisualBasic).", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 // Null is handled by the caller exactly like a cancelled prompt.
                 return null;
             }
        }

        private ApplicationConfig ShowSettingsFormAndGetConfig()
        {
             Logger.Info("Showing settings form...");
             // The form starts from a fresh ApplicationConfig, so first-run values begin at the
             // property defaults; the using disposes the form after it closes.
             using (SettingsForm settingsForm = new SettingsForm(new ApplicationConfig()))
             {
                 if (settingsForm.ShowDialog() == DialogResult.OK)
                 {
                     Logger.Info("SettingsForm closed with OK.");
                     return settingsForm.GetUpdatedConfig();
                 }
                 else
                 {
                      Logger.Info("SettingsForm closed with Cancel.");
                      // Any dialog result other than OK, including closing the window, counts as
                      // cancel and leads the caller to end startup.
                      return null;
                 }
             }
        }
    }
}
