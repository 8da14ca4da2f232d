/*
 * Edits an ApplicationConfig through a tabbed dialog. The constructor builds the controls and
 * copies each config value into its control. It then fills the season list from
 * GameData.SeasonAddresses, hooks the preview handlers and renders a first preview. Save writes
 * the control values back onto the same config object and GetUpdatedConfig returns that reference,
 * while Cancel leaves the config untouched. The preview copies either the idle or the playing
 * presence fields into labels, filling the playing placeholders with fixed sample values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZenbeLix
{
    public partial class SettingsForm : Form
    {
        // The configuration passed in, edited in place on save
        private ApplicationConfig _config;

        public SettingsForm(ApplicationConfig initialConfig)
        {
            // InitializeComponent must run first, because every later step reads or writes the
            // designer controls. A null argument falls back to a fresh ApplicationConfig, which
            // the caller can only reach through GetUpdatedConfig.
            InitializeComponent(); // Designer code
            _config = initialConfig ?? new ApplicationConfig(); // Use passed config

            // Populate controls with current config values
            PopulateFormFields();
            PopulateSeasonComboBox();
            // Handlers are attached after the fields are filled, so setting the text boxes above
            // triggers no preview updates; the explicit call below renders the starting state
            // once.
            WireUpPreviewEvents(); // Add event handlers for preview
            UpdateDiscordPreview(); // Initial preview update
        }

        // --- Method to populate form fields ---
        private void PopulateFormFields()
        {
            // --- General Tab ---
            txtApiUrl.Text = _config.ApiUrl;
            txtAppName.Text = _config.AppName;
            chkDebugLogging.Checked = _config.DebugLoggingEnabled;

            // --- Game Tab ---
            txtGameProcessName.Text = _config.GameProcessName;
            // Season ComboBox is populated separately

            // --- Discord Tab ---
            txtDiscordAppId.Text = _config.DiscordAppId;
            txtDiscordIdleDetails.Text = _config.DiscordIdleDetails;
            txtDiscordIdleState.Text = _config.DiscordIdleState;
            txtDiscordIdleLargeImageKey.Text = _config.DiscordIdleLargeImageKey;
            txtDiscordIdleLargeImageText.Text = _config.DiscordIdleLargeImageText;
            txtDiscordIdleButtonLabel.Text = _config.DiscordIdleButtonLabel;
            txtDiscordIdleButtonUrl.Text = _config.DiscordIdleButtonUrl;
            txtDiscordPlayingDetailsFormat.Text = _config.DiscordPlayingDetailsFormat;
            txtDiscordPlayingStateFormat.Text = _config.DiscordPlayingStateFormat;
            txtDiscordPlayingLargeImageKey.Text = _config.DiscordPlayingLargeImageKey;
            txtDiscordPlayingLargeImageText.Text = _config.DiscordPlayingLargeImageText;
            txtDiscordPlayingButtonLabel.Text = _config.DiscordPlayingButtonLabel;
            txtDiscordPlayingButtonUrl.Text = _config.DiscordPlayingButtonUrl;

            // --- Tray Tab ---
            txtTrayIconDefaultText.Text = _config.TrayIconDefaultText;
            txtTrayIconActiveFormat.Text = _config.TrayIconActiveFormat;
            txtTrayIconActiveMultipleFormat.Text = _config.TrayIconActiveMultipleFormat;
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the stored count
            // is clamped to the designer range 1–20 first: a stored 0 becomes 1 and 50 becomes 20.
            numTrayIconMaxChars.Value = Math.Max(numTrayIconMaxChars.Minimum, Math.Min(numTrayIconMaxChars.Maximum, _config.TrayIconMaxCharsToShow));
        }

        // --- Method to populate Season ComboBox ---
        private void PopulateSeasonComboBox()
        {
            // Create list of items from dictionary keys
            var items = GameData.SeasonAddresses
                              .Select(kvp => new KeyValuePair<int, string>(kvp.Key, $"Season {kvp.Key}"))
                              .OrderBy(kvp => kvp.Key)
                              .ToList();

            // Each item pairs the season number with its display text, sorted by number, so key 6
            // shows "Season 6". Binding Value as display and Key as value makes SelectedValue
            // return the int key.
            cmbGameSeason.DataSource = items;
            cmbGameSeason.DisplayMember = "Value"; // Display the text
            cmbGameSeason.ValueMember = "Key";    // Store the season number

            // Select the current season from config
            if (GameData.SeasonAddresses.ContainsKey(_config.CurrentGameSeason))
            {
                 // Only a season present in the dictionary is selected directly.
                 cmbGameSeason.SelectedValue = _config.CurrentGameSeason;
            }
             else if (cmbGameSeason.Items.Count > 0) // Select first item if current invalid
            {
                 // An unknown configured season falls back to the lowest-numbered one; with an
                 // empty dictionary nothing is selected.
                 cmbGameSeason.SelectedIndex = 0;
            }
        }


        // --- Method to update config object from form fields ---
        private void UpdateConfigFromForm()
        {
            // --- General Tab ---
            _config.ApiUrl = txtApiUrl.Text;
            _config.AppName = txtAppName.Text;
            _config.DebugLoggingEnabled = chkDebugLogging.Checked;

            // --- Game Tab ---
            _config.GameProcessName = txtGameProcessName.Text;
            // SelectedValue is null when nothing is selected, and then the stored season is kept.
            // The cast relies on ValueMember being the int Key.
            if (cmbGameSeason.SelectedValue != null)
            {
                 _config.CurrentGameSeason = (int)cmbGameSeason.SelectedValue;
            }
            // --- Discord Tab ---
            _config.DiscordAppId = txtDiscordAppId.Text;
            _config.DiscordIdleDetails = txtDiscordIdleDetails.Text;
            _config.DiscordIdleState = txtDiscordIdleState.Text;
            _config.DiscordIdleLargeImageKey = txtDiscordIdleLargeImageKey.Text;
            _config.DiscordIdleLargeImageText = txtDiscordIdleLargeImageText.Text;
            _config.DiscordIdleButtonLabel = txtDiscordIdleButtonLabel.Text;
            _config.DiscordIdleButtonUrl = txtDiscordIdleButtonUrl.Text;
            _config.DiscordPlayingDetailsFormat = txtDiscordPlayingDetailsFormat.Text;
            _config.DiscordPlayingStateFormat = txtDiscordPlayingStateFormat.Text;
            _config.DiscordPlayingLargeImageKey = txtDiscordPlayingLargeImageKey.Text;
            _config.DiscordPlayingLargeImageText = txtDiscordPlayingLargeImageText.Text;
            _config.DiscordPlayingButtonLabel = txtDiscordPlayingButtonLabel.Text;
            _config.DiscordPlayingButtonUrl = txtDiscordPlayingButtonUrl.Text;

            // --- Tray Tab ---
            _config.TrayIconDefaultText = txtTrayIconDefaultText.Text;
            _config.TrayIconActiveFormat = txtTrayIconActiveFormat.Text;
            _config.TrayIconActiveMultipleFormat = txtTrayIconActiveMultipleFormat.Text;
            // Value is a decimal, and the control's range keeps the converted count between 1 and
            // 20.
            _config.TrayIconMaxCharsToShow = (int)numTrayIconMaxChars.Value;
        }

        // --- Method to return the updated config ---
        public ApplicationConfig GetUpdatedConfig()
        {
            // Returns the object given to the constructor, or the one created for null. It holds
            // the edits only after Save has run UpdateConfigFromForm.
            return _config;
        }

        // --- Event Handlers (Save/Cancel) ---
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The config is written before the form closes, so a caller that sees DialogResult.OK
            // can read the edited values right away.
            UpdateConfigFromForm();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The config is not written here, so any edits made in the controls are discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // --- Methods for Preview ---

        private void WireUpPreviewEvents()
        {
            // CheckedChanged fires on the radio being cleared as well as the one being set, so
            // each toggle renders twice. Both renders read radioPreviewIdle.Checked and give the
            // same result. Image key and URL fields are not hooked because the preview shows
            // neither.
            radioPreviewIdle.CheckedChanged += DiscordPreview_UpdateRequired;
            radioPreviewPlaying.CheckedChanged += DiscordPreview_UpdateRequired;

            // Subscribe to TextChanged for TextBoxes
            txtDiscordIdleDetails.TextChanged += DiscordPreview_UpdateRequired;
            txtDiscordIdleState.TextChanged += DiscordPreview_UpdateRequired;
            txtDiscordIdleLargeImageText.TextChanged += DiscordPreview_UpdateRequired;
            txtDiscordIdleButtonLabel.TextChanged += DiscordPreview_UpdateRequired;

            txtDiscordPlayingDetailsFormat.TextChanged += DiscordPreview_UpdateRequired;
            txtDiscordPlayingStateFormat.TextChanged += DiscordPreview_UpdateRequired;
            txtDiscordPlayingLargeImageText.TextChanged += DiscordPreview_UpdateRequired;
            txtDiscordPlayingButtonLabel.TextChanged += DiscordPreview_UpdateRequired;
        }

        // --- Event Handler for Preview Updates ---
        private void DiscordPreview_UpdateRequired(object sender, EventArgs e)
        {
            UpdateDiscordPreview();
        }

        // --- Method to update the Discord Preview Controls ---
        private void UpdateDiscordPreview()
        {
            // Any exception replaces only the details and state labels with error markers and logs
            // to the console; the large text and button labels keep their previous values.
            try
            {
                if (radioPreviewIdle.Checked)
                {
                    // Idle text is shown exactly as typed, with no placeholder substitution.
                    lblPreviewDetails.Text = txtDiscordIdleDetails.Text;
                    lblPreviewState.Text = txtDiscordIdleState.Text;
                    lblPreviewLargeText.Text = txtDiscordIdleLargeImageText.Text;
                    lblPreviewButton.Text = txtDiscordIdleButtonLabel.Text;
                    // The button label is hidden when it is empty or only whitespace.
                    lblPreviewButton.Visible = !string.IsNullOrWhiteSpace(txtDiscordIdleButtonLabel.Text);
                }
                else // Playing Preview
                {
                    // Use sample data for placeholders
                    string sampleName = "BladeKnight";
                    // Fixed sample values stand in for live character data, so a state format "Lv
                    // {Level} ML {ML}" previews as "Lv 400 ML 250".
                    int sampleLevel = 400;
                    int sampleMl = 250;
                    int sampleResets = 15;
                    string sampleMap = "Lorencia";
                    int sampleX = 130;
                    int sampleY = 130;

                    // Basic replacement for preview
                    string detailsPreview = (txtDiscordPlayingDetailsFormat.Text ?? "")
                                                .Replace("{Name}", sampleName);
                    // Substitution is plain text replacement, so tokens not listed here, such as
                    // {0}, stay in the preview as typed.
                    string statePreview = (txtDiscordPlayingStateFormat.Text ?? "")
                                                .Replace("{Level}", sampleLevel.ToString())
                                                .Replace("{ML}", sampleMl.ToString())
                                                .Replace("{Resets}", sampleResets.ToString())
                                                .Replace("{Map}", sampleMap)
                                                .Replace("{X}", sampleX.ToString())
                                                .Replace("{Y}", sampleY.ToString());


                    lblPreviewDetails.Text = detailsPreview;
                    lblPreviewState.Text = statePreview;
                    // The large image text substitutes {Name}, {Map}, {X} and {Y} only, so
                    // {Level}, {ML} and {Resets} appear unchanged here.
                    lblPreviewLargeText.Text = txtDiscordPlayingLargeImageText.Text.Replace("{Name}", sampleName).Replace("{Map}", sampleMap)
                                                      .Replace("{X}", sampleX.ToString()).Replace("{Y}", sampleY.ToString());
                    lblPreviewButton.Text = txtDiscordPlayingButtonLabel.Text;
                    lblPreviewButton.Visible = !string.IsNullOrWhiteSpace(txtDiscordPlayingButtonLabel.Text);
                }
            }
            catch (FormatException ex) { Console.WriteLine("Preview format error: " + ex.Message); lblPreviewDetails.Text = "[Erro Formato]"; lblPreviewState.Text = "[Erro Formato]"; } // Handle formatting errors gracefully
            catch (Exception ex) { Console.WriteLine("Preview update error: " + ex.Message); lblPreviewDetails.Text = "[Erro]"; lblPreviewState.Text = "[Erro]"; } // General fallback
        }

    }
}
