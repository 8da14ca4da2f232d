/*
 * Runs ConfigurationService's first-run and later-start paths, scripting each dialog in order with
 * DialogScript. It then checks the return value, the loaded configuration, any messages shown and
 * the settings file at ConfigPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace ZenbeLix.Tests
{
    public class ConfigurationTests : FilesBesideAssembly
    {
        // The operator types the MasterPassword constant of ConfigurationService.
        private const string MasterPassword = "CHANGE_ME_MASTER_PASSWORD";

        // Job 2: first run through Program.Main.
        [Fact]
        public void FirstRun_MasterPassword_SettingsSalvar_WritesEncryptedFile_AndOpensDashboard()
        {
            // The steps answer the password prompt, name the app and save in the settings form,
            // then close the dashboard that Program.Main opens.
            using (var script = new DialogScript(
                DialogScript.Password(MasterPassword),
                DialogScript.Click<SettingsForm>("btnSave", form => DialogScript.Find<TextBox>(form, "txtAppName").Text = "Primeiro"),
                DialogScript.Close<DashboardForm>()))
            {
                StartTests.RunProgram();
                // Done confirms that every scripted step was used, so no expected dialog was
                // skipped.
                Assert.True(script.Done);
            }

            Assert.True(File.Exists(ConfigPath));
            // The saved name must not appear in the file's text, which shows it is not stored as
            // plain JSON.
            Assert.DoesNotContain("Primeiro", File.ReadAllText(ConfigPath));
        }

        [Theory]
        [InlineData("senha errada", false, "Senha mestre incorreta para configuração inicial. A aplicação será fechada.")]
        [InlineData("", false, "Criação da configuração cancelada. A aplicação será fechada.")]
        [InlineData(MasterPassword, true, "Configuração inicial cancelada. A aplicação será fechada.")]
        public void FirstRun_WrongPassword_EmptyEntry_OrCancelar_EndWithAMessage(string password, bool cancelSettings, string message)
        {
            var messages = new List<string>();
            var steps = new List<Func<Form, bool>> { DialogScript.Password(password) };
            // Cancel is scripted only after the correct password, the one case here in which the
            // settings form is reached.
            if (cancelSettings) steps.Add(DialogScript.Click<SettingsForm>("btnCancel"));
            steps.Add(DialogScript.MessageBox(messages));
            var service = new ConfigurationService();

            using (var script = new DialogScript(steps.ToArray()))
            {
                Assert.False(service.InitializeAndLoadConfig());
                Assert.True(script.Done);
            }

            Assert.Equal(new[] { message }, messages);
            Assert.Null(service.CurrentConfig);
            // In all three cases the start fails with no configuration loaded and no file written.
            Assert.False(File.Exists(ConfigPath));
        }

        // Job 3: a later start decrypts the file and loads it without any prompt.
        [Fact]
        public void LaterStart_LoadsTheSavedSettings()
        {
            var saved = new ApplicationConfig { AppName = "Guardado", CurrentGameSeason = 18, DebugLoggingEnabled = true, TrayIconMaxCharsToShow = 5 };
            // Saving with one service and loading with another ensures nothing carries over in
            // memory.
            Assert.True(new ConfigurationService().SaveConfiguration(saved));
            var service = new ConfigurationService();

            // A script with no steps: the load must finish without any dialog.
            using (new DialogScript())
            {
                Assert.True(service.InitializeAndLoadConfig());
            }

            // Comparing the serialized JSON checks every saved property at once.
            Assert.Equal(JsonConvert.SerializeObject(saved), JsonConvert.SerializeObject(service.CurrentConfig));
        }

        [Fact]
        public void LaterStart_DamagedFile_ShowsAMessage_AndGoesOnWithDefaults()
        {
            // These 64 bytes, 0 through 63, make a file that fails to decrypt.
            File.WriteAllBytes(ConfigPath, Enumerable.Range(0, 64).Select(i => (byte)i).ToArray());
            var messages = new List<string>();
            var service = new ConfigurationService();

            using (var script = new DialogScript(DialogScript.MessageBox(messages)))
            {
                // The load still succeeds: the damaged file produces a message and default
                // settings, not a failed start.
                Assert.True(service.InitializeAndLoadConfig());
            }

            Assert.Equal(new[] { "Falha ao descriptografar o arquivo de configuração. O arquivo pode estar corrompido." }, messages);
            Assert.Equal(JsonConvert.SerializeObject(new ApplicationConfig()), JsonConvert.SerializeObject(service.CurrentConfig));
        }
    }
}
