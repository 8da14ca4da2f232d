using System.IO;
using Xunit;

namespace ZenbeLix.Tests
{
    public class StartTests : FilesBesideAssembly
    {
        /// <summary>Runs Program.Main, the program's own start.</summary>
        internal static void RunProgram() => typeof(DashboardForm).Assembly.EntryPoint.Invoke(null, null);

        // Jobs 1 and 9: a saved config opens the dashboard, and the log beside the executable is
        // written from Info up, or from Debug up when DebugLoggingEnabled is set.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Start_LoadsConfig_OpensDashboard_AndLogsAtTheConfiguredLevel(bool debugLogging)
        {
            new ConfigurationService().SaveConfiguration(new ApplicationConfig { DebugLoggingEnabled = debugLogging });

            using (var script = new DialogScript(DialogScript.Close<DashboardForm>()))
            {
                RunProgram();
                Assert.True(script.Done);
            }

            NLog.LogManager.Configuration = null; // Closes the file
            string log = File.ReadAllText(LogPath);
            Assert.Contains("|INFO|ZenbeLix.ConfigurationService|Configuration loaded successfully.", log);
            Assert.Equal(debugLogging, log.Contains("|DEBUG|"));
        }
    }
}
