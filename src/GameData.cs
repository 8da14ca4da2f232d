using System.Collections.Generic;

namespace ZenbeLix
{
    /// <summary>
    /// Season-specific memory addresses and the map id table used by GameMonitor and SettingsForm.
    /// </summary>
    public static class GameData
    {
        /// <summary>
        /// Memory addresses per season, keyed by the names GameMonitor asks for. An empty address
        /// means the season provides no such value, so GameMonitor keeps the field's default.
        /// </summary>
        public static readonly Dictionary<int, Dictionary<string, string>> SeasonAddresses = new Dictionary<int, Dictionary<string, string>>
        {
            // Season 18 has its own window title format in GameMonitor.
            { 18, EmptyAddresses() },
            // Season 19 is ApplicationConfig's default.
            { 19, EmptyAddresses() }
        };

        private static readonly Dictionary<int, string> MapNames = new Dictionary<int, string>
        {
            { 0, "Lorencia" }, { 1, "Dungeon" }, { 2, "Devias" }, { 3, "Noria" }, { 4, "Lost Tower" },
            { 5, "Exile" }, { 6, "Arena" }, { 7, "Atlans" }, { 8, "Tarkan" }, { 9, "Devil Square" },
            { 10, "Icarus" },
            { 11, "Blood Castle 1" }, { 12, "Blood Castle 2" }, { 13, "Blood Castle 3" }, { 14, "Blood Castle 4" },
            { 15, "Blood Castle 5" }, { 16, "Blood Castle 6" }, { 17, "Blood Castle 7" },
            { 18, "Chaos Castle 1" }, { 19, "Chaos Castle 2" }, { 20, "Chaos Castle 3" }, { 21, "Chaos Castle 4" },
            { 22, "Chaos Castle 5" }, { 23, "Chaos Castle 6" },
            { 24, "Kalima 1" }, { 25, "Kalima 2" }, { 26, "Kalima 3" }, { 27, "Kalima 4" }, { 28, "Kalima 5" },
            { 29, "Kalima 6" }, { 30, "Valley of Loren" }, { 31, "Land of Trials" }, { 32, "Devil Square" },
            { 33, "Aida" }, { 34, "Crywolf Fortress" }, { 36, "Kalima 7" }, { 37, "Kanturu" },
            { 38, "Kanturu Remain" }, { 39, "Refinery Tower" }, { 40, "Silent Map" },
            { 41, "Barracks of Balgass" }, { 42, "Balgass Refuge" },
            { 45, "Illusion Temple 1" }, { 46, "Illusion Temple 2" }, { 47, "Illusion Temple 3" },
            { 48, "Illusion Temple 4" }, { 49, "Illusion Temple 5" }, { 50, "Illusion Temple 6" },
            { 51, "Elbeland" }, { 52, "Blood Castle 8" }, { 53, "Chaos Castle 7" }, { 56, "Swamp of Calmness" },
            { 57, "Raklion" }, { 58, "Raklion Hatchery" }, { 62, "Santa Village" }, { 63, "Vulcanus" },
            { 64, "Duel Arena" }, { 79, "Loren Market" }, { 80, "Karutan 1" }, { 81, "Karutan 2" },
            { 91, "Acheron" }, { 95, "Debenter" }, { 100, "Uruk Mountain" }, { 110, "Nars" },
            { 112, "Ferea" }, { 113, "Nixies Lake" }
        };

        private static Dictionary<string, string> EmptyAddresses()
        {
            // No client build's addresses are known, so every value is left empty.
            var addresses = new Dictionary<string, string>();
            foreach (string name in new[] { "HP", "MaxHP", "MP", "MaxMP", "XCoord", "YCoord", "Guild", "MapId" })
            {
                addresses[name] = string.Empty;
            }
            return addresses;
        }

        /// <summary>
        /// Returns the address of a value for a season, or null for a season or name that isn't there.
        /// </summary>
        public static string GetAddress(int season, string name)
        {
            return SeasonAddresses.TryGetValue(season, out var addresses) && addresses.TryGetValue(name, out var address)
                ? address
                : null;
        }

        /// <summary>
        /// Turns a map id into its name, or "Unknown" (Character's default) for an id not in the table.
        /// </summary>
        public static string GetMapName(int mapId)
        {
            return MapNames.TryGetValue(mapId, out var name) ? name : "Unknown";
        }
    }
}
