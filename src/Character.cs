using System.Linq;
using Newtonsoft.Json;

namespace ZenbeLix
{
    /// <summary>
    /// Represents character data fetched from the API and potentially calculated notifications.
    /// Properties match the expected API response structure.
    /// </summary>
    public class Character
    {
        // --- Core Data from API ---
        public int Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Level, MasterLevel and Resets arrive as strings. DiscordManager parses Level and
        /// MasterLevel with int.TryParse, so a non-numeric value ranks as 0 when it picks the
        /// character to show.
        /// </summary>
        public string Level { get; set; }
        public string MasterLevel { get; set; }
        public string Resets { get; set; }
        public string Handle { get; set; }
        public string Title { get; set; }
        public string NameColor { get; set; }   // Color hex for name text
        public string BorderColor { get; set; } // Color hex for panel border
        public int[] LevelNotifications { get; set; }
        public int[] MLNotifications { get; set; }
        public int HP { get; set; }
        public int MaxHP { get; set; }
        public int MP { get; set; }
        public int MaxMP { get; set; }

        public string XCoord { get; set; } // Mapped to X coordinate string
        public string YCoord { get; set; } // Mapped to Y coordinate string
        public string Guild { get; set; } // Mapped to Guild name
        public string Map { get; set; } // Mapped to current map name


        /// <summary>
        /// Default constructor.
        /// </summary>
        public Character()
        {
             // Newtonsoft.Json fills an existing instance, so these defaults stay in place for any
             // field absent from the API response. An explicit JSON null still overwrites them.
             LevelNotifications = new int[0];
             MLNotifications = new int[0];
             Name = "Unknown";
             Level = "0";
             MasterLevel = "0";
             Resets = "0";
             Handle = string.Empty;
             Title = string.Empty;
             NameColor = "#FFFFFF"; // Default White
             BorderColor = "#808080"; // Default Gray
             XCoord = "0";
             YCoord = "0";
             Guild = string.Empty;
             Map = "Unknown";
        }
    }
}
