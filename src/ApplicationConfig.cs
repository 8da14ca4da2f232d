using Newtonsoft.Json;
using System;

namespace ZenbeLix
{
    /// <summary>
    /// Holds all configurable settings for the dashboard application.
    /// This object is typically loaded from and saved to an encrypted file.
    /// </summary>
    [Serializable]
    public class ApplicationConfig
    {
        // --- API Settings ---
        /// <summary>
        /// The URL of the web API endpoint that provides character data.
        /// Example: "http://your-dashboard-url.com"
        /// </summary>
        public string ApiUrl { get; set; } = "http://your-dashboard-url.com";

        /// <summary>
        /// A simple identifier for the application/user, sometimes used by the API.
        /// </summary>
        public string AppName { get; set; } = "MyServer";

        // --- UI Settings ---
        /// <summary>
        /// Enables detailed logging if set to true.
        /// </summary>
        public bool DebugLoggingEnabled { get; set; } = false;

        /// <summary>
        /// The current season number of the game.
        /// Example: 19
        /// </summary>
        public int CurrentGameSeason { get; set; } = 19;


        // --- Discord Rich Presence Settings ---
        /// <summary>
        /// Your Discord application's Client ID. Must be obtained from the Discord Developer Portal.
        /// </summary>
        public string DiscordAppId { get; set; } = "YOUR_DISCORD_APP_ID";

        /// <summary>
        /// Discord presence details string for the 'idle' state (when dashboard is open but no characters/API error).
        /// </summary>
        public string DiscordIdleDetails { get; set; } = "Servidor Online";

        /// <summary>
        /// Discord presence state string for the 'idle' state.
        /// </summary>
        public string DiscordIdleState { get; set; } = "Esperando por jogadores...";

        /// <summary>
        /// Asset key for the large image shown in Discord when idle.
        /// Corresponds to an asset uploaded to the Discord Developer Portal for your application.
        /// </summary>
        public string DiscordIdleLargeImageKey { get; set; } = "logo_idle";

        /// <summary>
        /// Text shown when hovering over the large image in Discord when idle.
        /// </summary>
        public string DiscordIdleLargeImageText { get; set; } = "MyServer - Jogue Agora!";

        /// <summary>
        /// Label for an optional button in the Discord idle presence.
        /// Example: "Website"
        /// </summary>
        public string DiscordIdleButtonLabel { get; set; } = "Website";

        /// <summary>
        /// URL the optional button in the Discord idle presence links to.
        /// Example: "http://your-website.com"
        /// </summary>
        public string DiscordIdleButtonUrl { get; set; } = "http://your-website.com";

        /// <summary>
        /// Format for Discord presence details when a character is playing.
        /// Placeholders: {Name}
        /// Example: "{Name}"
        /// </summary>
        public string DiscordPlayingDetailsFormat { get; set; } = "{Name}"; // Assumes higher-level char is shown

        /// <summary>
        /// Format for Discord presence state when a character is playing.
        /// Placeholders: {Level}, {ML}, {Resets}, {Map}, {X}, {Y}
        /// Example: "Level: {Level} ({ML}) | {Map}"
        /// </summary>
        public string DiscordPlayingStateFormat { get; set; } = "Level: {Level} ({ML}) | {Map}";

        /// <summary>
        /// Asset key for the large image shown in Discord when playing.
        /// </summary>
        public string DiscordPlayingLargeImageKey { get; set; } = "logo_playing";

        /// <summary>
        /// Text shown when hovering over the large image in Discord when playing.
        /// Example: "{Name} - {Map} ({X},{Y})"
        /// </summary>
        public string DiscordPlayingLargeImageText { get; set; } = "{Name} - {Map} ({X},{Y})";

        /// <summary>
        /// Label for an optional button in the Discord playing presence.
        /// Example: "Ver Perfil"
        /// </summary>
        public string DiscordPlayingButtonLabel { get; set; } = "Ver Perfil";

        /// <summary>
        /// URL for the optional button in the Discord playing presence.
        /// Example: "http://your-website.com/profile/{Name}"
        /// </summary>
        public string DiscordPlayingButtonUrl { get; set; } = "http://your-website.com/profile/{Name}";


        // --- Game Process Monitoring ---
        /// <summary>
        /// The name of the game process to monitor (without the .exe extension).
        /// Example: "main"
        /// </summary>
        public string GameProcessName { get; set; } = "main";


        // --- Tray Icon Settings ---
        /// <summary>
        /// The text displayed when hovering over the tray icon when no players are active.
        /// </summary>
        public string TrayIconDefaultText { get; set; } = "MyServer Dashboard";

        /// <summary>
        /// Format for tray icon text when one player is active.
        /// Placeholders: {AppName}, {0} (active character name), {1} (active count)
        /// Example: "{AppName} - {0}"
        /// </summary>
        public string TrayIconActiveFormat { get; set; } = "{AppName} - {0}";

        /// <summary>
        /// Format for tray icon text when multiple players are active.
        /// Placeholders: {AppName}, {0} (first char name), {1} (count of additional players)
        /// Example: "{AppName} - {0}, e +{1}"
        /// </summary>
        public string TrayIconActiveMultipleFormat { get; set; } = "{AppName} - {0}, e +{1}";

        /// <summary>
        /// Maximum number of characters to show in the tray icon text before using "...".
        /// Note: Final length is limited by Windows to 63 characters.
        /// </summary>
        public int TrayIconMaxCharsToShow { get; set; } = 3;
    }
}
