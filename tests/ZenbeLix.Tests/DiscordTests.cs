/*
 * Starts a Python script that listens on a discord-ipc-0 socket in a fresh temporary folder and
 * prints each activity it receives as a line of JSON. The test points XDG_RUNTIME_DIR at that
 * folder and queues the printed lines. It then checks which presence the dashboard's
 * DiscordManager sends as the character list changes. Dispose restores the variable, ends the
 * process and deletes the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZenbeLix.Tests
{
    // Job 7: Discord Rich Presence, through stubs/discord_ipc.py, the stand-in for the Discord
    // client's local socket, and the DiscordManager that the dashboard creates.
    public class DiscordTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each test instance its own socket folder.
        /// </summary>
        private readonly string _socketFolder = Path.Combine(Path.GetTempPath(), "zenbelix-ipc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so that Dispose can put back the value that was in place before the test.
        /// </summary>
        private readonly string _runtimeFolder = Environment.GetEnvironmentVariable("XDG_RUNTIME_DIR");
        /// <summary>
        /// Lines arrive on the process's output thread; the blocking collection lets the test
        /// thread wait for them.
        /// </summary>
        private readonly BlockingCollection<string> _activities = new BlockingCollection<string>();
        private readonly Process _standIn;

        public DiscordTests()
        {
            Directory.CreateDirectory(_socketFolder);
            // The relative path climbs five folders from the test output folder to reach the
            // repository's stubs folder, so it depends on the build output layout.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/discord_ipc.py"));
            _standIn = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" \"{_socketFolder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _standIn.OutputDataReceived += (s, e) => { if (e.Data != null) _activities.Add(e.Data); };
            _standIn.BeginOutputReadLine();
            // Waits up to 5 s, 50 tries of 100 ms, for the socket file. If it never appears, the
            // constructor carries on and the later reads time out.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(_socketFolder, "discord-ipc-0")); i++) Thread.Sleep(100);
            // The library looks for the socket in $XDG_RUNTIME_DIR first.
            Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", _socketFolder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", _runtimeFolder);
            _standIn.Kill();
            _standIn.WaitForExit();
            Directory.Delete(_socketFolder, true);
        }

        /// <summary>The next activity the stand-in prints that matches, waiting up to 15 s a line.</summary>
        private JObject NextActivity(Func<JObject, bool> match = null)
        {
            // The 15 s limit applies to each line, so skipping non-matching lines can stretch the
            // total wait well beyond 15 s.
            while (_activities.TryTake(out string line, TimeSpan.FromSeconds(15)))
            {
                var activity = JObject.Parse(line);
                if (match == null || match(activity)) return activity;
            }
            throw new TimeoutException("The stand-in printed no such activity.");
        }

        private static Character Playing(string name, string level, string masterLevel) => new Character
        {
            Name = name, Level = level, MasterLevel = masterLevel, Resets = "3", Map = "Arena", XCoord = "10", YCoord = "20"
        };

        [Fact]
        public void Presence_IdleAtStart_HighestCharacterWhilePlaying_IdleAgainWithNone()
        {
            var config = new ApplicationConfig();
            using (var dashboard = new DashboardForm(config))
            {
                dashboard.Show();
                // The first activity printed after the form is shown is the idle presence.
                JObject idle = NextActivity();
                Assert.Equal(new[] { "Servidor Online", "Esperando por jogadores...", "logo_idle", "MyServer - Jogue Agora!", "Website", "http://your-website.com" },
                             new[] { (string)idle["details"], (string)idle["state"], (string)idle["assets"]["large_image"], (string)idle["assets"]["large_text"],
                                     (string)idle["buttons"][0]["label"], (string)idle["buttons"][0]["url"] });

                // The dashboard's first scan sends idle too; the playing presence follows it.
                dashboard.RefreshCharacters(new List<Character> { Playing("Low", "399", "999"), Playing("High", "400", "0") });
                // The matcher skips the idle activity that arrives before the playing one.
                JObject playing = NextActivity(activity => (string)activity["details"] != "Servidor Online");
                Assert.Equal(new[] { "High", "Level: 400 (0) | Arena", "logo_playing", "High - Arena (10,20)", "Ver Perfil", "http://your-website.com/profile/High" },
                             new[] { (string)playing["details"], (string)playing["state"], (string)playing["assets"]["large_image"], (string)playing["assets"]["large_text"],
                                     (string)playing["buttons"][0]["label"], (string)playing["buttons"][0]["url"] });

                // A tie on level goes to the higher master level.
                dashboard.RefreshCharacters(new List<Character> { Playing("Ten", "400", "10"), Playing("TwentyFive", "400", "25") });
                // No matcher here, so the playing presence must be the very next activity printed.
                Assert.Equal("TwentyFive", (string)NextActivity()["details"]);

                dashboard.RefreshCharacters(new List<Character>());
                // An empty list sends the idle presence again.
                Assert.Equal("Servidor Online", (string)NextActivity()["details"]);
                dashboard.Close();
            }
        }
    }
}
