/*
 * Shows a notification-area icon and context menu for a parent form, and passes restore and exit
 * clicks to callbacks the caller supplies. The constructor builds the menu and a hidden icon, and
 * Show and Hide then switch it on and off. UpdateTooltip builds the hover text from a list of
 * character names using format strings from the config. UpdateHiddenCharacterMenu rebuilds a
 * submenu of per-name restore actions on the form's UI thread. Dispose releases the icon and menu,
 * after which tooltip updates, Show and Hide do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;

namespace ZenbeLix
{
    public class TrayIconManager : IDisposable
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private NotifyIcon _trayIcon;
        private ContextMenuStrip _trayMenu;
        private readonly ApplicationConfig _config;
        private readonly Form _parentForm;
        private ToolStripMenuItem _hiddenCharsMenuItem;

        public TrayIconManager(Form parentForm, ApplicationConfig config, Action restoreAction, Action exitAction)
        {
            _parentForm = parentForm ?? throw new ArgumentNullException(nameof(parentForm));
            _config = config ?? throw new ArgumentNullException(nameof(config));
            Initialize(restoreAction, exitAction);
        }

        private void Initialize(Action restoreAction, Action exitAction)
        {
            _trayMenu = new ContextMenuStrip();
            var restoreItem = new ToolStripMenuItem("Restaurar Dashboard", null, (s, e) => restoreAction?.Invoke());
            var exitItem = new ToolStripMenuItem("Sair", null, (s, e) => exitAction?.Invoke());

            _trayMenu.Items.AddRange(new ToolStripItem[] { restoreItem, exitItem });
            _trayMenu.Items.Add(new ToolStripSeparator());
            // The submenu stays disabled until UpdateHiddenCharacterMenu supplies at least one
            // entry.
            _hiddenCharsMenuItem = new ToolStripMenuItem("Personagens Ocultos");
            _hiddenCharsMenuItem.Enabled = false;
            _trayMenu.Items.Add(_hiddenCharsMenuItem);

            // The icon reuses the parent form's icon and starts invisible, so nothing appears
            // until Show is called.
            _trayIcon = new NotifyIcon
            {
                Icon = _parentForm.Icon,
                ContextMenuStrip = _trayMenu,
                Text = _config.TrayIconDefaultText,
                Visible = false
            };

            // Double-clicking the icon runs the same restore callback as the first menu item.
            _trayIcon.DoubleClick += (s, e) => restoreAction?.Invoke();

            Logger.Info("Tray Icon Manager Initialized.");
        }

        public void UpdateTooltip(List<string> characterNames)
        {
            if (_trayIcon == null) return;

            try
            {
                if (characterNames != null && characterNames.Any())
                {
                    // With 5 names and a limit of 3, only the first three are joined, and the
                    // multiple format receives an overflow count of 2.
                    string names = string.Join(", ", characterNames.Take(_config.TrayIconMaxCharsToShow));
                    string tooltip;
                    if (characterNames.Count > _config.TrayIconMaxCharsToShow)
                    {
                        // "{AppName}" is replaced literally before string.Format runs, so the
                        // config format sees {0} as the joined names and {1} as a count: the
                        // leftover count here, the total count below.
                        tooltip = string.Format(_config.TrayIconActiveMultipleFormat.Replace("{AppName}", _config.AppName), names, characterNames.Count - _config.TrayIconMaxCharsToShow);
                    }
                    else
                    {
                        tooltip = string.Format(_config.TrayIconActiveFormat.Replace("{AppName}", _config.AppName), names, characterNames.Count);
                    }
                    // Text longer than 63 characters is cut to 60 characters plus "...", which
                    // makes exactly 63.
                    _trayIcon.Text = tooltip.Length > 63 ? tooltip.Substring(0, 60) + "..." : tooltip;
                }
                else
                {
                    _trayIcon.Text = _config.TrayIconDefaultText;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a malformed format string, is logged and the default text
                // is restored.
                Logger.Error(ex, "Failed to update tray icon tooltip.");
                _trayIcon.Text = _config.TrayIconDefaultText;
            }
        }

        public void UpdateHiddenCharacterMenu(Dictionary<string, Action> hiddenCharacterActions)
        {
            if (_hiddenCharsMenuItem == null) return;

            // Clearing and refilling the submenu run as one delegate, so both happen together on
            // the UI thread.
            MethodInvoker invoker = () =>
            {
                _hiddenCharsMenuItem.DropDownItems.Clear();
                if (hiddenCharacterActions != null && hiddenCharacterActions.Any())
                {
                    foreach (var kvp in hiddenCharacterActions)
                    {
                        // Each item's label uses the dictionary key, and its click runs that
                        // entry's own action.
                        var menuItem = new ToolStripMenuItem($"Restaurar {kvp.Key}", null, (s, e) => kvp.Value?.Invoke());
                        _hiddenCharsMenuItem.DropDownItems.Add(menuItem);
                    }
                    _hiddenCharsMenuItem.Enabled = true;
                }
                else
                {
                    _hiddenCharsMenuItem.Enabled = false;
                }
            };

            // BeginInvoke only queues the rebuild, so the method can return before the menu
            // changes.
            if (_parentForm.InvokeRequired) { _parentForm.BeginInvoke(invoker); }
            else { invoker(); }
        }

        public void Show()
        {
            if (_trayIcon != null) { _trayIcon.Visible = true; }
        }

        public void Hide()
        {
            if (_trayIcon != null) { _trayIcon.Visible = false; }
        }

        public void Dispose()
        {
             MethodInvoker invoker = () =>
             {
                _trayIcon?.Dispose();
                _trayMenu?.Dispose();
                // Nulling the fields makes a repeated Dispose, and later tooltip or visibility
                // calls, do nothing.
                _trayIcon = null;
                _trayMenu = null;
                Logger.Info("Tray Icon Manager Disposed.");
             };

             // Invoke waits for disposal on the UI thread. If the form is already disposed, or
             // this is the UI thread, the delegate runs directly. Either way, exceptions are only
             // logged.
             if (_parentForm != null && !_parentForm.IsDisposed && _parentForm.InvokeRequired)
             {
                 try { _parentForm.Invoke(invoker); }
                 catch (Exception ex) { Logger.Warn(ex, "Exception during TrayIconManager dispose via Invoke."); }
             }
             else
             {
                 try { invoker(); }
                 catch (Exception ex) { Logger.Warn(ex, "Exception during TrayIconManager dispose."); }
             }
        }
    }
}
