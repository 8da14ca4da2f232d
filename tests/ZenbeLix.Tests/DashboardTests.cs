/*
 * Drives DashboardForm directly through RefreshCharacters with hand-built characters instead of a
 * game scan. Controls are found by their designer names, and the tray manager's private fields are
 * read by reflection. The tests cover panel content, the tray tooltip, the hidden-character menu,
 * and minimize, restore and exit through the tray.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZenbeLix.Tests.DialogScript;

namespace ZenbeLix.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// Every displayed field is set and the two colours differ, so each assertion can be traced
        /// to exactly one property.
        /// </summary>
        private static Character Hero() => new Character
        {
            Name = "Hero", Level = "400", MasterLevel = "25", Resets = "3", HP = 50, MaxHP = 100, MP = 20, MaxMP = 40,
            Map = "Arena", XCoord = "10", YCoord = "20", Guild = "Heroes", NameColor = "#FF0000", BorderColor = "#00FF00"
        };

        /// <summary>
        /// The flow panel's children in display order, one framed panel per shown character.
        /// </summary>
        private static List<Control> Panels(DashboardForm dashboard) => Find<FlowLayoutPanel>(dashboard, "flowCharacters").Controls.Cast<Control>().ToList();

        private static IEnumerable<string> PanelNames(DashboardForm dashboard) => Panels(dashboard).Select(panel => Find<Label>(panel, "lblName").Text);

        // Job 5: the characters handed to the refresh, one framed panel each.
        [Fact]
        public void Refresh_ShowsOnePanelPerCharacter_WithItsColoursAndDetails()
        {
            using (var dashboard = new DashboardForm(new ApplicationConfig()))
            {
                dashboard.Show();
                dashboard.RefreshCharacters(new List<Character> { Hero(), new Character { Name = "Mage" } });

                // Panels follow the order of the list handed in.
                Assert.Equal(new[] { "Hero", "Mage" }, PanelNames(dashboard));
                Control panel = Panels(dashboard)[0];
                // The outer panel's back colour is what shows as the frame, so it carries
                // BorderColor.
                Assert.Equal(ColorTranslator.FromHtml("#00FF00"), panel.BackColor);
                Assert.Equal(ColorTranslator.FromHtml("#FF0000"), Find<Label>(panel, "lblName").ForeColor);
                Assert.Equal("Nível: 400 | Nível Mestre: 25 | Resets: 3\nHP: 50/100 | MP: 20/40\nMapa: Arena (10, 20)\nGuild: Heroes",
                             Find<Label>(panel, "lblDetails").Text);
                Assert.False(Find<Label>(dashboard, "lblNoCharacters").Visible);

                // An empty scan removes every panel and brings back the no-characters label.
                dashboard.RefreshCharacters(new List<Character>());
                Assert.Empty(Panels(dashboard));
                Assert.True(Find<Label>(dashboard, "lblNoCharacters").Visible);
                dashboard.Close();
            }
        }

        // Job 8: the tray tooltip lists the active names by the configured formats.
        [Theory]
        [InlineData(null, new[] { "Hero" }, "MyServer - Hero")]
        [InlineData(null, new[] { "A", "B", "C", "D", "E" }, "MyServer - A, B, C, e +2")]
        [InlineData("{AppName}: {0} ({1} ativo)", new[] { "Hero" }, "MyServer: Hero (1 ativo)")]
        [InlineData(null, new[] { "Abcdefghijklmnopqrstuvwxyz0123", "Bbcdefghijklmnopqrstuvwxyz0123" },
                    "MyServer - Abcdefghijklmnopqrstuvwxyz0123, Bbcdefghijklmnopq...")] // 60 characters and "..."
        [InlineData("{AppName} - {0", new[] { "Hero" }, "MyServer Dashboard")] // A broken format falls back
        public void Refresh_PutsTheActiveNamesInTheTrayTooltip(string activeFormat, string[] names, string tooltip)
        {
            var config = new ApplicationConfig();
            // Null keeps ApplicationConfig's default format, which produced the first, second,
            // fourth and fifth expected tooltips. With the default settings, five names show three
            // and count the other two as +2. The long-name case is 11 characters of prefix, 30 for
            // the first name, 2 for the separator and 17 of the second name.
            if (activeFormat != null) config.TrayIconActiveFormat = activeFormat;
            using (var dashboard = new DashboardForm(config))
            {
                dashboard.Show(); // Closing a shown dashboard disposes its Discord client
                dashboard.RefreshCharacters(names.Select(name => new Character { Name = name }).ToList());
                // The tooltip is read from the NotifyIcon held in the tray manager's private
                // field.
                Assert.Equal(tooltip, ((NotifyIcon)Field(Field(dashboard, "_trayIconManager"), "_trayIcon")).Text);
                dashboard.Close();
            }
        }

        [Fact]
        public void HidingAPanel_ListsItInTheTrayMenu_WhoseItemShowsItAgain()
        {
            using (var dashboard = new DashboardForm(new ApplicationConfig()))
            {
                dashboard.Show();
                // This same menu item object is checked after the hide and again after the
                // restore.
                var hiddenMenu = (ToolStripMenuItem)Field(Field(dashboard, "_trayIconManager"), "_hiddenCharsMenuItem");
                dashboard.RefreshCharacters(new List<Character> { Hero(), new Character { Name = "Mage" } });

                // The first panel belongs to Hero, so Hero is the name that gets hidden.
                Find<Button>(Panels(dashboard)[0], "btnHide").PerformClick();
                Assert.Equal(new[] { "Mage" }, PanelNames(dashboard));
                Assert.True(hiddenMenu.Enabled);
                // Exactly one restore item, for the single hidden name.
                ToolStripItem restore = Assert.Single(hiddenMenu.DropDownItems.Cast<ToolStripItem>());
                Assert.Equal("Restaurar Hero", restore.Text);

                // A hidden character stays hidden through later scans.
                dashboard.RefreshCharacters(new List<Character> { Hero(), new Character { Name = "Mage" } });
                Assert.Equal(new[] { "Mage" }, PanelNames(dashboard));

                // The restore item calls ShowCharacter, which clears the name, rebuilds the panels
                // in scan order and leaves the menu disabled and empty.
                restore.PerformClick();
                Assert.Equal(new[] { "Hero", "Mage" }, PanelNames(dashboard));
                Assert.False(hiddenMenu.Enabled);
                Assert.Empty(hiddenMenu.DropDownItems);
                dashboard.Close();
            }
        }

        /// <summary>
        /// The window manager's answers (iconify, restore) arrive through the message loop, so it
        /// is pumped for up to five seconds until the condition holds.
        /// </summary>
        private static void PumpUntil(System.Func<bool> condition)
        {
            // The condition is checked before each pump, so the loop returns at once if it already
            // holds. When time runs out it returns silently, and the caller's assertion reports
            // the failure.
            for (int i = 0; i < 50 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        // Job 8: minimize to the tray, restore from its menu, Sair ends the dashboard.
        [Fact]
        public void Minimize_HidesToTheTray_RestoreShowsItAgain_AndSairCloses()
        {
            // Not wrapped in using, because the Sair item closes and disposes the form, and the
            // test asserts exactly that.
            var dashboard = new DashboardForm(new ApplicationConfig());
            dashboard.Show();
            object tray = Field(dashboard, "_trayIconManager");
            var icon = (NotifyIcon)Field(tray, "_trayIcon");
            var menu = (ContextMenuStrip)Field(tray, "_trayMenu");

            // Setting Minimized raises Resize, which hides the form and shows the tray icon.
            dashboard.WindowState = FormWindowState.Minimized;
            PumpUntil(() => icon.Visible);
            Assert.True(icon.Visible);

            // Mono's Form.Visible doesn't follow the window back from the window manager, so the
            // restore is seen in the window state the X server reports.
            menu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Restaurar Dashboard").PerformClick();
            PumpUntil(() => dashboard.WindowState == FormWindowState.Normal);
            Assert.Equal(FormWindowState.Normal, dashboard.WindowState);
            Assert.False(icon.Visible);

            menu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Sair").PerformClick();
            // Sair calls the form's Close, which was passed to the tray manager. Because the form
            // is shown, closing it also disposes it.
            Assert.True(dashboard.IsDisposed);
            // Both fields are null because FormClosed disposed the tray manager and the Discord
            // manager.
            Assert.Null(Field(tray, "_trayIcon"));
            Assert.Null(Field(Field(dashboard, "_discordManager"), "_discordClient"));
        }
    }
}
