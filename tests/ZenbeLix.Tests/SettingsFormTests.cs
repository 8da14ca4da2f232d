/*
 * Opens SettingsForm on an ApplicationConfig and finds its controls by name with
 * DialogScript.Find, checking that each setting appears in its control and is written back when
 * the save button is clicked. Text settings are listed by reflection, so every string property of
 * ApplicationConfig needs a TextBox named "txt" plus the property name, or Find's Single throws.
 * Other tests cover the tray count clamp, the season list and its fallback, and the Discord
 * preview labels.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static ZenbeLix.Tests.DialogScript;

namespace ZenbeLix.Tests
{
    // Job 4: the settings window.
    public class SettingsFormTests
    {
        // Every text setting has its own box, named after it.
        private static readonly PropertyInfo[] TextSettings = typeof(ApplicationConfig).GetProperties().Where(p => p.PropertyType == typeof(string)).ToArray();

        [Fact]
        public void EveryFieldShowsItsSetting_AndSalvarSavesTheEdits()
        {
            // Each value differs from its default, so a control left unset by the form fails the
            // asserts below.
            var config = new ApplicationConfig { DebugLoggingEnabled = true, CurrentGameSeason = 18, TrayIconMaxCharsToShow = 7 };
            // A distinct text per setting catches a box wired to the wrong property.
            foreach (PropertyInfo setting in TextSettings) setting.SetValue(config, "shown " + setting.Name);

            using (var form = new SettingsForm(config))
            {
                form.Show();
                foreach (PropertyInfo setting in TextSettings)
                {
                    var box = Find<TextBox>(form, "txt" + setting.Name);
                    Assert.Equal("shown " + setting.Name, box.Text);
                    box.Text = "saved " + setting.Name;
                }
                Assert.True(Find<CheckBox>(form, "chkDebugLogging").Checked);
                Assert.Equal(18, Find<ComboBox>(form, "cmbGameSeason").SelectedValue);
                Assert.Equal(7, Find<NumericUpDown>(form, "numTrayIconMaxChars").Value);
                Find<CheckBox>(form, "chkDebugLogging").Checked = false;
                Find<ComboBox>(form, "cmbGameSeason").SelectedValue = 19;
                Find<NumericUpDown>(form, "numTrayIconMaxChars").Value = 12;

                Find<Button>(form, "btnSave").PerformClick();
                // The result is read before the using block disposes the form.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The form is disposed by now, so these asserts pass only if saving wrote into the
            // same config object passed to the constructor.
            foreach (PropertyInfo setting in TextSettings) Assert.Equal("saved " + setting.Name, setting.GetValue(config));
            Assert.False(config.DebugLoggingEnabled);
            Assert.Equal(19, config.CurrentGameSeason);
            Assert.Equal(12, config.TrayIconMaxCharsToShow);
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(50, 20)]
        public void TrayMaxIsClampedTo1Through20(int stored, int shown)
        {
            // Out-of-range stored values are pulled to the nearest bound: 0 shows as 1 and 50 as
            // 20.
            using (var form = new SettingsForm(new ApplicationConfig { TrayIconMaxCharsToShow = stored }))
            {
                Assert.Equal(shown, Find<NumericUpDown>(form, "numTrayIconMaxChars").Value);
            }
        }

        [Fact]
        public void SeasonList_ComesFromGameData_AndAnUnknownSeasonFallsBackToTheFirst()
        {
            // Season 5 is not among the keys of the list, so the combo box shows its first entry,
            // 18.
            using (var form = new SettingsForm(new ApplicationConfig { CurrentGameSeason = 5 }))
            {
                var seasons = Find<ComboBox>(form, "cmbGameSeason");
                // Keys are season numbers and values the display names; SelectedValue gives back
                // the key.
                var items = (List<KeyValuePair<int, string>>)seasons.DataSource;
                Assert.Equal(new[] { "Season 18", "Season 19" }, items.Select(item => item.Value));
                Assert.Equal(18, seasons.SelectedValue);
            }
        }

        [Fact]
        public void Preview_ShowsTheIdleTexts_ThenPlayingWithSampleValues_AndFollowsEdits_AndTheTabScrolls()
        {
            using (var form = new SettingsForm(new ApplicationConfig()))
            {
                // Choosing the tab before Show makes the Discord tab the one laid out and visible.
                Find<TabControl>(form, "tabControlSettings").SelectedIndex = 2; // Discord RPC
                form.Show();
                var details = Find<Label>(form, "lblPreviewDetails");
                var state = Find<Label>(form, "lblPreviewState");
                var largeText = Find<Label>(form, "lblPreviewLargeText");
                var button = Find<Label>(form, "lblPreviewButton");
                Assert.Equal(new[] { "Servidor Online", "Esperando por jogadores...", "MyServer - Jogue Agora!", "Website" },
                             new[] { details.Text, state.Text, largeText.Text, button.Text });

                // The playing preview fills the format strings with fixed sample values.
                Find<RadioButton>(form, "radioPreviewPlaying").Checked = true;
                Assert.Equal(new[] { "BladeKnight", "Level: 400 (250) | Lorencia", "BladeKnight - Lorencia (130,130)", "Ver Perfil" },
                             new[] { details.Text, state.Text, largeText.Text, button.Text });

                // Placeholders are replaced in the preview as the text changes: this format gives
                // "Lv 400 (15R) Lorencia 130,130", so the sample reset count is 15.
                Find<TextBox>(form, "txtDiscordPlayingStateFormat").Text = "Lv {Level} ({Resets}R) {Map} {X},{Y}";
                Assert.Equal("Lv 400 (15R) Lorencia 130,130", state.Text);
                Assert.True(button.Visible);
                // A label of only whitespace hides the preview button.
                Find<TextBox>(form, "txtDiscordPlayingButtonLabel").Text = " ";
                Assert.False(button.Visible);

                // The tab is shorter than its groups: the last box scrolls into view.
                var tab = Find<TabPage>(form, "tabDiscord");
                var url = Find<TextBox>(form, "txtDiscordPlayingButtonUrl");
                // Asking for the full display height scrolls as far down as the tab allows.
                tab.AutoScrollPosition = new System.Drawing.Point(0, tab.DisplayRectangle.Height); // the scroll bar dragged down
                // The box's Bottom is relative to its parent group, so adding the group's Top
                // gives its bottom in tab coordinates, which must lie within the visible client
                // area.
                Assert.InRange(url.Parent.Top + url.Bottom, 0, tab.ClientSize.Height);
            }
        }
    }
}
