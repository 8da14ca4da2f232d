using System;
using System.IO;
using System.Windows.Forms;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace ZenbeLix
{
    internal static class Program
    {
        /// <summary>
        /// Configures logging, loads (or creates on first run) the encrypted settings and opens the
        /// dashboard. Ends without a window when the settings could not be loaded or created.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();

            // The log file sits beside the executable, like the settings file.
            var fileTarget = new FileTarget("logfile")
            {
                FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dashboard.log")
            };
            var loggingRule = new LoggingRule("*", LogLevel.Info, fileTarget);
            var loggingConfig = new LoggingConfiguration();
            loggingConfig.AddTarget(fileTarget);
            loggingConfig.LoggingRules.Add(loggingRule);
            LogManager.Configuration = loggingConfig;

            var configurationService = new ConfigurationService();
            if (!configurationService.InitializeAndLoadConfig())
            {
                return;
            }

            if (configurationService.CurrentConfig.DebugLoggingEnabled)
            {
                loggingRule.SetLoggingLevels(LogLevel.Debug, LogLevel.Fatal);
                LogManager.ReconfigExistingLoggers();
            }

            Application.Run(new DashboardForm(configurationService.CurrentConfig));
        }
    }
}
