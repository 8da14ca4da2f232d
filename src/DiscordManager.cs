using DiscordRPC;
using DiscordRPC.Logging;
using NLog;
using System;
using DiscordRPC.Helper;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeLix
{
    /// <summary>
    /// Manages the interaction with Discord Rich Presence.
    /// </summary>
    public class DiscordManager : IDisposable
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        private DiscordRpcClient _discordClient; // Initialized in Initialize(), checked for null later
        private readonly ApplicationConfig _config;
        /// <summary>
        /// Set once when the manager is created and used by both presences. Discord's elapsed timer
        /// therefore does not reset when switching between idle and playing.
        /// </summary>
        private DateTime _sessionStartTime = DateTime.UtcNow; // Record start time

        // Private NLog Logger implementation for DiscordRpcClient
        private class NLogDiscordLogger : DiscordRPC.Logging.ILogger
        {
            public DiscordRPC.Logging.LogLevel Level { get; set; } = DiscordRPC.Logging.LogLevel.Warning; // Set minimum level

            private readonly NLog.LogLevel _minLevel;

            public NLogDiscordLogger(NLog.LogLevel minimumLevel)
            {
                _minLevel = minimumLevel;
            }

            /// <summary>
            /// A message is forwarded only when both Level and the NLog minimum admit it. With
            /// Warning and Warn, only warnings and errors pass. All output goes through
            /// DiscordManager's own logger.
            /// </summary>
            public void Trace(string message, params object[] args) { if (Level <= DiscordRPC.Logging.LogLevel.Trace && _minLevel <= NLog.LogLevel.Trace) Logger.Trace(message, args); }
            public void Info(string message, params object[] args) { if (Level <= DiscordRPC.Logging.LogLevel.Info && _minLevel <= NLog.LogLevel.Info) Logger.Info(message, args); }
            public void Warning(string message, params object[] args) { if (Level <= DiscordRPC.Logging.LogLevel.Warning && _minLevel <= NLog.LogLevel.Warn) Logger.Warn(message, args); }
            public void Error(string message, params object[] args) { if (Level <= DiscordRPC.Logging.LogLevel.Error && _minLevel <= NLog.LogLevel.Error) Logger.Error(message, args); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscordManager"/> class.
        /// </summary>
        /// <param name="config">The application configuration, needed for App ID and presence templates.</param>
        /// <exception cref="ArgumentNullException">Thrown if the configuration is null.</exception>
        public DiscordManager(ApplicationConfig config)
        {
            // Checked before Initialize, which reads _config immediately.
            _config = config ?? throw new ArgumentNullException(nameof(config));

            Initialize();
        }

        private void Initialize()
        {
            try
            {
                // Failures are only logged. Later presence calls check IsInitialized, so they then
                // do nothing.
                _discordClient = new DiscordRpcClient(_config.DiscordAppId);
                _discordClient.Logger = new NLogDiscordLogger(NLog.LogLevel.Warn);

                _discordClient.Initialize();
                SetIdlePresence(); // Set initial presence when no characters are active
                Logger.Info("Discord RPC Initialized.");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Failed to initialize Discord RPC.");
            }
        }

        /// <summary>
        /// Sets the Discord presence to the idle state.
        /// This typically occurs when the dashboard is open but no characters are actively played or fetched from API.
        /// </summary>
        public void SetIdlePresence()
        {
            // Does nothing before a successful Initialize or after Dispose.
            if (_discordClient != null && _discordClient.IsInitialized)
            {
                try
                {
                    _discordClient.SetPresence(new RichPresence()
                    {
                        Details = _config.DiscordIdleDetails,
                        State = _config.DiscordIdleState,
                        Timestamps = new Timestamps(_sessionStartTime), // Using session start time
                        Assets = new Assets()
                        {
                            LargeImageKey = _config.DiscordIdleLargeImageKey,
                            LargeImageText = _config.DiscordIdleLargeImageText
                        },
                        Buttons = (!string.IsNullOrWhiteSpace(_config.DiscordIdleButtonLabel) && !string.IsNullOrWhiteSpace(_config.DiscordIdleButtonUrl))
                            ? new DiscordRPC.Button[] { new DiscordRPC.Button() { Label = _config.DiscordIdleButtonLabel, Url = _config.DiscordIdleButtonUrl } }
                            : null
                    });
                }
                catch (Exception ex)
                {
                    Logger.Warn(ex, "Failed to update Discord presence (Idle).");
                }
            }
        }

        /// <summary>
        /// Updates the Discord presence based on the character(s) currently being played.
        /// Shows the highest leveled character's details, or idle state if none are passed or the list is empty.
        /// </summary>
        /// <param name="characters">The list of *currently active* characters (not just fetched from API). If empty/null, sets idle presence.</param>
        public void UpdatePlayingPresence(List<Character> characters)
        {
            // Ensure the Discord client is valid and ready
            if (_discordClient != null && _discordClient.IsInitialized && characters != null && characters.Any()) // Check if the list is not null and contains items
            {
                try
                {
                    // Select the highest leveled active character to display (max level, then max master level)
                    var activeChar = characters
                        .OrderByDescending(c => SafeParseLevel(c.Level)) // Use a safe parse function
                        .ThenByDescending(c => SafeParseLevel(c.MasterLevel)) // Use a safe parse function
                        .FirstOrDefault(); // Get the first one (highest level/master level)


                    if (activeChar != null) // Ensure character data is valid
                    {
                        // Format presence strings using config templates and character data
                        string details = _config.DiscordPlayingDetailsFormat ?? "{Name}";
                        // These fallbacks apply only when the template is null. Placeholders are
                        // replaced literally; unknown ones stay as text. Example: "Level: {Level}
                        // ({ML}) | {Map}" with 400, 25 and "Arena" gives "Level: 400 (25) |
                        // Arena".
                        string state = _config.DiscordPlayingStateFormat ?? "Level {Level} ({ML})";

                        details = details.Replace("{Name}", activeChar.Name ?? "N/A");
                        state = state.Replace("{Level}", activeChar.Level ?? "0")
                                     .Replace("{ML}", activeChar.MasterLevel ?? "0")
                                     .Replace("{Resets}", activeChar.Resets ?? "0")
                                     .Replace("{Map}", activeChar.Map ?? "N/A")
                                     .Replace("{X}", activeChar.XCoord ?? "?")
                                     .Replace("{Y}", activeChar.YCoord ?? "?");

                         _discordClient.SetPresence(new RichPresence()
                         {
                             Details = details,
                             State = state,
                             Timestamps = new Timestamps(_sessionStartTime), // Keep dashboard start time
                             Assets = new Assets()
                             {
                                 LargeImageKey = _config.DiscordPlayingLargeImageKey,
                                 LargeImageText = _config.DiscordPlayingLargeImageText?.Replace("{Name}", activeChar.Name ?? "N/A").Replace("{Map}", activeChar.Map ?? "N/A")
                                                      .Replace("{X}", activeChar.XCoord ?? "?").Replace("{Y}", activeChar.YCoord ?? "?")
                             },
                              Buttons = (!string.IsNullOrWhiteSpace(_config.DiscordPlayingButtonLabel) && !string.IsNullOrWhiteSpace(_config.DiscordPlayingButtonUrl))
                                 ? new DiscordRPC.Button[] { new DiscordRPC.Button() { Label = _config.DiscordPlayingButtonLabel, Url = _config.DiscordPlayingButtonUrl.Replace("{Name}", activeChar.Name ?? "N/A") } }
                                 : null
                         });
                    } else {
                         // No valid character found, go back to idle
                         SetIdlePresence();
                    }
                }
                catch (Exception ex)
                {
                    // On failure the presence shown in Discord stays at whatever was last set.
                    Logger.Warn(ex, "Failed to update Discord presence (Playing).");
                }
            }
             else
             {
                 // If no characters are *currently active* passed, show idle presence
                 SetIdlePresence();
             }
        }

        // Helper for safe parsing with default 0
        private int SafeParseLevel(string levelString)
        {
            // level is 0 when parsing fails. This covers null, empty, "12a" and values beyond the
            // int range.
            int.TryParse(levelString, out int level);
            return level; // Returns 0 on failure or null string
        }


        public void Dispose()
        {
             // Dispose the client managed resource
            _discordClient?.Dispose();
            // Nulling makes repeated Dispose calls and later presence updates no-ops.
            _discordClient = null; // Set to null after disposal
            Logger.Info("Discord RPC Disposed.");
        }
    }
}
