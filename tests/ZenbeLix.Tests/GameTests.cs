using System.Reflection;
using Xunit;

namespace ZenbeLix.Tests
{
    // Job 6: the rules GameMonitor's scan rests on. Under Mono on Linux the scan itself finds no
    // game window (Process.MainWindowHandle is always zero, GetWindowText is user32).
    public class GameTests
    {
        [Theory]
        [InlineData(19, "HP", "")]        // A known season that provides no such value
        [InlineData(18, "MapId", "")]
        [InlineData(17, "HP", null)]      // A season that isn't there
        [InlineData(19, "Stamina", null)] // A name that isn't there
        public void GetAddress_GivesTheSeasonsAddress_OrNull(int season, string name, string address)
        {
            Assert.Equal(address, GameData.GetAddress(season, name));
        }

        [Theory]
        [InlineData(0, "Lorencia")]
        [InlineData(10, "Icarus")]
        [InlineData(35, "Unknown")]
        public void GetMapName_NamesTheMap_OrUnknown(int mapId, string name)
        {
            Assert.Equal(name, GameData.GetMapName(mapId));
        }

        [Theory]
        [InlineData("Name", "Hero")]
        [InlineData("Level", "400")]
        [InlineData("Master Level", "25")]
        [InlineData("Resets", "0")]
        public void WindowTitle_GenericFormat_GivesEachDetail_OrItsDefault(string detail, string value)
        {
            var monitor = new GameMonitor(new ApplicationConfig(), "/");
            MethodInfo extract = typeof(GameMonitor).GetMethod("ExtractDetailFromTitle", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(value, extract.Invoke(monitor, new object[] { "Name: [Hero] | Level: 400 | Master Level: 25", detail }));
        }
    }
}
