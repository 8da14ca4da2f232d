/*
 * Polls the game monitor for active characters when the form loads and again on every
 * refresh-timer tick. Each result replaces the stored list; the form then rebuilds one framed
 * panel per character whose name is not hidden, and hands the full list to the Discord presence
 * and its names to the tray tooltip. Hiding or restoring a name changes only the hidden set,
 * re-renders from the last scan and rebuilds the tray's restore menu. The tray's restore and exit
 * menu items call back into this form, and closing the form stops the timer and disposes both
 * managers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;

namespace ZenbeLix
{
    public partial class DashboardForm : Form
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly TrayIconManager _trayIconManager;
        private readonly DiscordManager _discordManager;
        private readonly GameMonitor _gameMonitor;
        // Names whose panels the user hid. They stay active for Discord and the tray tooltip.
        private readonly HashSet<string> _hiddenCharacters = new HashSet<string>();
        /// <summary>
        /// Replaced wholesale by each refresh and never merged. Hide and restore re-render from
        /// this last scan rather than running a new one.
        /// </summary>
        private List<Character> _activeCharacters = new List<Character>();

        public DashboardForm(ApplicationConfig config)
        {
            InitializeComponent(); // Designer code
            // RestoreFromTray and Close are handed over as callbacks; the tray menu's restore and
            // exit items reach the form only through them.
            _trayIconManager = new TrayIconManager(this, config, RestoreFromTray, Close);
            _discordManager = new DiscordManager(config);
            // The dashboard runs from the game's install folder, as the settings file sits beside
            // the executable.
            _gameMonitor = new GameMonitor(config, AppDomain.CurrentDomain.BaseDirectory);
        }

        // --- Scan and display ---
        private void DashboardForm_Load(object sender, EventArgs e)
        {
            // Scanning once at load fills the window immediately instead of after the timer's
            // first 3000 ms interval.
            RefreshCharacters(_gameMonitor.GetActiveCharacters());
            refreshTimer.Start();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Every tick is a full rescan whose list replaces the previous one; nothing is
            // compared with the last result.
            RefreshCharacters(_gameMonitor.GetActiveCharacters());
        }

        /// <summary>
        /// Shows one panel per active character that isn't hidden, and hands the whole list to
        /// Discord and its names to the tray tooltip.
        /// </summary>
        public void RefreshCharacters(List<Character> characters)
        {
            _activeCharacters = characters;
            Logger.Debug($"{_activeCharacters.Count} active character(s) found.");
            // Panels skip hidden names, but the Discord and tooltip calls below still get every
            // active character, hidden ones included.
            ShowCharacterPanels();
            _discordManager.UpdatePlayingPresence(_activeCharacters);
            _trayIconManager.UpdateTooltip(_activeCharacters.Select(c => c.Name).ToList());
        }

        private void ShowCharacterPanels()
        {
            flowCharacters.SuspendLayout();
            // The controls are copied to a list first because disposing a panel removes it from
            // the collection being walked.
            foreach (Control panel in flowCharacters.Controls.Cast<Control>().ToList())
            {
                panel.Dispose(); // Also removes it from the flow panel
            }
            // Matching is by name, so two characters sharing a name are hidden or shown together.
            foreach (Character character in _activeCharacters.Where(c => !_hiddenCharacters.Contains(c.Name)))
            {
                flowCharacters.Controls.Add(CreateCharacterPanel(character));
            }
            // The label also appears when characters are active but every one of them is hidden.
            lblNoCharacters.Visible = flowCharacters.Controls.Count == 0;
            // Paired with SuspendLayout above, so the flow panel lays out once after all removals
            // and additions instead of once per control.
            flowCharacters.ResumeLayout();
        }

        private Panel CreateCharacterPanel(Character character)
        {
            // The outer panel's padding shows its back colour as a frame in the BorderColor.
            var framePanel = new Panel
            {
                Name = "panelCharacter",
                BackColor = ColorTranslator.FromHtml(character.BorderColor),
                Padding = new Padding(2),
                Margin = new Padding(6),
                Size = new Size(290, 130)
            };
            var contentPanel = new Panel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(45, 45, 48) };
            var lblName = new Label
            {
                Name = "lblName",
                Text = character.Name,
                ForeColor = ColorTranslator.FromHtml(character.NameColor),
                Font = new Font(Font, FontStyle.Bold),
                Location = new Point(8, 8),
                AutoSize = true
            };
            var lblDetails = new Label
            {
                Name = "lblDetails",
                Text = $"Nível: {character.Level} | Nível Mestre: {character.MasterLevel} | Resets: {character.Resets}\n" +
                       $"HP: {character.HP}/{character.MaxHP} | MP: {character.MP}/{character.MaxMP}\n" +
                       $"Mapa: {character.Map} ({character.XCoord}, {character.YCoord})\n" +
                       $"Guild: {character.Guild}",
                ForeColor = Color.Gainsboro,
                Location = new Point(8, 32),
                AutoSize = true
            };
            // At x 204 and 75 wide the button ends at 279, inside the 286 pixels left by the
            // 290-wide frame's 2-pixel padding on each side.
            var btnHide = new Button
            {
                Name = "btnHide",
                Text = "Ocultar",
                ForeColor = Color.Black,
                BackColor = SystemColors.Control,
                Location = new Point(204, 6),
                Size = new Size(75, 23)
            };
            // The lambda captures this panel's character, so the click hides the name as it was
            // when the panel was built.
            btnHide.Click += (s, e) => HideCharacter(character.Name);

            contentPanel.Controls.AddRange(new Control[] { lblName, lblDetails, btnHide });
            framePanel.Controls.Add(contentPanel);
            return framePanel;
        }

        // --- Hidden characters ---
        private void HideCharacter(string name)
        {
            // Adding a name already in the set changes nothing, but the panels and menu are
            // rebuilt anyway.
            _hiddenCharacters.Add(name);
            UpdateHiddenCharacters();
        }

        private void ShowCharacter(string name)
        {
            // Removing a name that is not in the set is a no-op.
            _hiddenCharacters.Remove(name);
            UpdateHiddenCharacters();
        }

        private void UpdateHiddenCharacters()
        {
            ShowCharacterPanels();
            // The dictionary is rebuilt from the whole set each time, and each action captures its
            // own name. When the set is empty the tests show the menu disabled with no items.
            _trayIconManager.UpdateHiddenCharacterMenu(_hiddenCharacters.ToDictionary(name => name, name => (Action)(() => ShowCharacter(name))));
        }

        // --- Tray ---
        private void DashboardForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window to the tray.
            if (WindowState == FormWindowState.Minimized)
            {
                // The window is hidden before the tray icon appears; RestoreFromTray undoes both
                // steps in reverse.
                Hide();
                _trayIconManager.Show();
            }
        }

        private void RestoreFromTray()
        {
            Show();
            // Show alone would bring the window back still minimized, because it was minimized
            // when it was hidden.
            WindowState = FormWindowState.Normal;
            Activate();
            _trayIconManager.Hide();
        }

        private void DashboardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer first keeps a late tick from calling the managers after they are
            // disposed.
            refreshTimer.Stop();
            _discordManager.Dispose();
            _trayIconManager.Dispose();
        }
    }
}
