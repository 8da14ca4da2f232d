/*
 * Builds a list of Character snapshots for the running game clients. It picks processes with the
 * configured name whose executable sits under the install folder, reads each main window title,
 * and creates a Character only when that process can be opened for memory reads. Name, level,
 * master level and resets come from the title first. Memory reads at the addresses GameData gives
 * for the configured season then fill HP, MP, coordinates, guild and map. For season 18, a
 * '|'-split parse of the title overrides several of those fields. Each failure is logged and its
 * process left out, so the caller gets a list, possibly empty, rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using NLog;
using System.Diagnostics;
using Memory;

namespace ZenbeLix
{
    public class GameMonitor
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly ApplicationConfig _config;
        private readonly string _parentDir;

        // P/Invoke para obter o título da janela
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Both arguments are required; a null one throws ArgumentNullException, so the fields are
        /// never null afterwards.
        /// </summary>
        public GameMonitor(ApplicationConfig config, string gameParentDirectory)
        {
            _config = config ?? throw new ArgumentNullException(nameof(config));
            _parentDir = gameParentDirectory ?? throw new ArgumentNullException(nameof(gameParentDirectory));
        }

        public List<Character> GetActiveCharacters()
        {
            var characters = new List<Character>();
            // The season is read once per call, so every process in one scan uses the same address
            // set and the same title rules.
            int currentSeason = _config.CurrentGameSeason;

            try
            {
                foreach (var process in Process.GetProcessesByName(_config.GameProcessName))
                {
                    // Only processes that have a main window and whose executable path starts with
                    // the install folder count. The path comparison ignores case. A process whose
                    // module cannot be read (elevated, or of another bitness) is logged and skipped.
                    bool underParentDir = false;
                    try
                    {
                        // Short-circuit order matters: MainModule is only touched for processes
                        // that have a window, and reading it is what can throw for some processes.
                        underParentDir = process.MainWindowHandle != IntPtr.Zero && process.MainModule != null && process.MainModule.FileName.StartsWith(_parentDir, StringComparison.OrdinalIgnoreCase);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(ex, $"Não foi possível ler o executável do processo {process.Id}.");
                    }
                    if (underParentDir)
                    {
                        try
                        {
                            // An empty string comes back if the window text cannot be read, and
                            // then every title lookup below falls back to its default.
                            string windowTitle = GetWindowTitle(process.MainWindowHandle);

                            // Tenta extrair informações básicas do título da janela, independentemente da temporada
                            // Regex flexíveis para extrair o que estiver disponível no título
                            string characterName = ExtractDetailFromTitle(windowTitle, "Name");
                            // Missing labels give "0" here, and a missing name gives "Unknown".
                            // These values stay on the character unless a later step overwrites
                            // them.
                            string level = ExtractDetailFromTitle(windowTitle, "Level");
                            string masterLevel = ExtractDetailFromTitle(windowTitle, "Master Level");
                            string resets = ExtractDetailFromTitle(windowTitle, "Resets");

                            // Tenta abrir o processo para ler a memória do jogo
                            var mem = new Mem();
                            // A process whose title parsed fine but which cannot be opened is
                            // still left out of the result; only the warning below records it.
                            if (mem.OpenProcess(process.Id)) // Abre o processo para leitura de memória
                            {
                                // Inicializa o personagem com os dados do título (fallback)
                                var character = new Character
                                {
                                    Name = characterName,
                                    Level = level,
                                    MasterLevel = masterLevel,
                                    Resets = resets,
                                    Code = process.Id,
                                    Handle = process.MainWindowHandle.ToInt64().ToString("X"),
                                    Title = windowTitle,
                                    NameColor = "#4ADE80", // Cores padrão da sua Dashboard
                                    BorderColor = "#4ADE80",
                                    LevelNotifications = new int[] { },
                                    MLNotifications = new int[] { }
                                };

                                // Carrega os endereços de memória para a temporada atual
                                string hpAddress = GameData.GetAddress(currentSeason, "HP");
                                // A null or empty address for the current season switches off the
                                // matching read below, so that field keeps its Character default
                                // or title value.
                                string maxHpAddress = GameData.GetAddress(currentSeason, "MaxHP");
                                string mpAddress = GameData.GetAddress(currentSeason, "MP");
                                string maxMpAddress = GameData.GetAddress(currentSeason, "MaxMP");
                                string xCoordAddress = GameData.GetAddress(currentSeason, "XCoord");
                                string yCoordAddress = GameData.GetAddress(currentSeason, "YCoord");
                                string guildAddress = GameData.GetAddress(currentSeason, "Guild");
                                string mapIdAddress = GameData.GetAddress(currentSeason, "MapId");

                                // Sobrescreve com leituras diretas de memória se os endereços estiverem configurados
                                if (!string.IsNullOrEmpty(hpAddress))
                                {
                                    character.HP = mem.ReadInt(hpAddress);
                                }
                                if (!string.IsNullOrEmpty(maxHpAddress))
                                {
                                    character.MaxHP = mem.ReadInt(maxHpAddress);
                                }
                                if (!string.IsNullOrEmpty(mpAddress))
                                {
                                    character.MP = mem.ReadInt(mpAddress);
                                }
                                if (!string.IsNullOrEmpty(maxMpAddress))
                                {
                                    character.MaxMP = mem.ReadInt(maxMpAddress);
                                }

                                if (!string.IsNullOrEmpty(xCoordAddress))
                                {
                                    // Coordinates are stored as decimal strings, the same form the
                                    // title parses produce, e.g. 130 becomes "130".
                                    character.XCoord = mem.ReadInt(xCoordAddress).ToString();
                                }
                                if (!string.IsNullOrEmpty(yCoordAddress))
                                {
                                    character.YCoord = mem.ReadInt(yCoordAddress).ToString();
                                }
                                if (!string.IsNullOrEmpty(guildAddress))
                                {
                                    // Para strings, especificar o tamanho máximo pode ser útil
                                    character.Guild = mem.ReadString(guildAddress, "", 32);
                                }

                                // Nome do mapa a partir do ID lido da memória
                                if (!string.IsNullOrEmpty(mapIdAddress))
                                {
                                    // When a map-id address exists, the memory value wins and the
                                    // title is not consulted for the map at all.
                                    int mapId = mem.ReadInt(mapIdAddress);
                                    character.Map = GameData.GetMapName(mapId);
                                }
                                else
                                {
                                    // Fallback para extrair o mapa do título se não houver endereço do mapId
                                    var match = Regex.Match(windowTitle, @"\|\s*(.*?)\s*\(\d+\s+\d+\)\s*$");
                                    // Example: "Hero | Lorencia (130 120)" gives "Lorencia". The
                                    // match starts at the first '|' that lets it succeed, so any
                                    // later '|' segments before the coordinates end up inside the
                                    // captured name.
                                    character.Map = match.Success ? match.Groups[1].Value.Trim() : "Unknown";
                                }


                                // Lógica específica para a Season 18
                                if (currentSeason == 18)
                                {
                                    // Extração baseada no divisor '|' do título para a Season 18
                                    var parts = windowTitle.Split('|');
                                    // At least six segments are needed; segment 0 and segment 4
                                    // are not used. Example: " | Hero | LV: 400 ML: 50 | RR: 10 |
                                    // x | Lorencia (130 120)" gives name "Hero", level "400",
                                    // master level "50", resets "10", map "Lorencia", X "130", Y
                                    // "120". With fewer segments, all earlier values stay.
                                    if (parts.Length >= 6)
                                    {
                                        character.Name = parts[1].Trim();
                                        string infoPart = parts[2].Trim();
                                        string rrPart = parts[3].Trim();
                                        string mapPart = parts[5].Trim();

                                        // Both LV and ML must appear, in that order, within the
                                        // same segment; if either is missing, neither level field
                                        // changes.
                                        var lvMlMatch = Regex.Match(infoPart, @"LV:\s*(\d+).*ML:\s*(\d+)");
                                        if (lvMlMatch.Success)
                                        {
                                            character.Level = lvMlMatch.Groups[1].Value;
                                            character.MasterLevel = lvMlMatch.Groups[2].Value;
                                        }

                                        var rrMatch = Regex.Match(rrPart, @"RR:\s*(\d+)");
                                        if (rrMatch.Success)
                                        {
                                            character.Resets = rrMatch.Groups[1].Value;
                                        }

                                        var coordsMatch = Regex.Match(mapPart, @"(.*?)\s*\((\d+)\s+(\d+)\)");
                                        if (coordsMatch.Success)
                                        {
                                            character.Map = coordsMatch.Groups[1].Value.Trim();
                                            // These title values replace any coordinates read from
                                            // memory above, so for season 18 the title is the
                                            // final source for position and map.
                                            character.XCoord = coordsMatch.Groups[2].Value;
                                            character.YCoord = coordsMatch.Groups[3].Value;
                                        }
                                    }
                                }

                                characters.Add(character);
                                // The memory handle is released only on this path, after the
                                // character has been added.
                                mem.CloseProcess(); // Fecha o processo após a leitura de memória
                            }
                            else
                            {
                                Logger.Warn($"Não foi possível abrir processo {process.Id} para leitura de memória.");
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex, $"Erro ao processar instância do jogo PID: {process.Id}.");
                        }
                    }
                    // Every enumerated process is disposed, including those filtered out above.
                    process.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Reached when the process list itself cannot be obtained. The method then returns
                // whatever was collected so far instead of throwing.
                Logger.Error(ex, "Erro ao buscar processos do jogo.");
            }

            return characters;
        }

        private static string GetWindowTitle(IntPtr hWnd)
        {
            // GetWindowText copies at most Capacity−1 characters plus the terminator, so titles
            // longer than 1023 characters come back truncated. Its return value is ignored.
            StringBuilder sb = new StringBuilder(1024);
            GetWindowText(hWnd, sb, sb.Capacity);
            return sb.ToString();
        }
        // Método auxiliar para extrair um valor específico do título da janela
        private string ExtractDetailFromTitle(string title, string detailName)
        {
            // Tenta "Name: [Valor]" ou "Name:[Valor]"
            var match = Regex.Match(title, $@"(?<!Master\s*){detailName}\s*:\s*\[?(.*?)\]?(?:\s*\||$)");
            // detailName is inserted into the pattern as-is. The lookbehind rejects a match
            // preceded by "Master", so "Level" skips the "Master Level" label. The value runs
            // lazily up to an optional ']' followed by '|' or the end. Example: "Name: [Hero] |
            // Level: 400 | Master Level: 50" gives Name "Hero", Level "400" and Master Level "50".
            if (match.Success)
            {
                return match.Groups[1].Value.Trim();
            }

            // Tenta "Level:123"
            match = Regex.Match(title, $@"(?<!Master\s*){detailName}:\s*(\d+)");
            // This second pattern needs the colon right after the label and captures only digits,
            // e.g. "Level:123" gives "123".
            if (match.Success)
            {
                return match.Groups[1].Value.Trim();
            }

            // Callers always get a non-null string: "Unknown" for the name, "0" for the numeric
            // fields.
            return detailName == "Name" ? "Unknown" : "0"; // Retorno padrão
        }
    }
}
