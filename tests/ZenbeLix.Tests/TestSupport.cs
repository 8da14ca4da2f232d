using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms dialogs and the files beside the assembly are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenbeLix.Tests
{
    /// <summary>
    /// Answers modal dialogs as an operator would: a WinForms timer, started before the blocking
    /// call, hands every open form to the next step until that step takes it. After ten seconds
    /// every open form is closed, so a dialog no step expected can't block the run.
    /// </summary>
    internal sealed class DialogScript : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly Queue<Func<Form, bool>> _steps;
        private int _ticks;

        public DialogScript(params Func<Form, bool>[] steps)
        {
            _steps = new Queue<Func<Form, bool>>(steps);
            _timer.Tick += (s, e) => Tick();
            _timer.Start();
        }

        /// <summary>True when every step took its form.</summary>
        public bool Done => _steps.Count == 0;

        private void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (_steps.Count > 0 && _steps.Peek()(form)) _steps.Dequeue();
            }
            if (++_ticks > 100)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            }
        }

        public void Dispose() => _timer.Dispose();

        /// <summary>Types the text into the master password box and presses OK.</summary>
        public static Func<Form, bool> Password(string text) => form =>
        {
            if (form.Text != "Senha Mestre") return false;
            form.Controls.OfType<TextBox>().Single().Text = text;
            form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            return true;
        };

        /// <summary>Lets the form of type T be changed, then clicks its button.</summary>
        public static Func<Form, bool> Click<T>(string buttonName, Action<T> before = null) where T : Form => form =>
        {
            if (!(form is T typed)) return false;
            before?.Invoke(typed);
            Find<Button>(form, buttonName).PerformClick();
            return true;
        };

        /// <summary>Closes the form of type T.</summary>
        public static Func<Form, bool> Close<T>() where T : Form => form =>
        {
            if (!(form is T)) return false;
            form.Close();
            return true;
        };

        /// <summary>Records a message box's text and closes it.</summary>
        public static Func<Form, bool> MessageBox(List<string> messages) => form =>
        {
            if (form.GetType().Name != "MessageBoxForm") return false;
            messages.Add((string)Field(form, "msgbox_text")); // Mono's MessageBox keeps its text here
            form.Close();
            return true;
        };

        public static T Find<T>(Control root, string name) where T : Control
            => (T)root.Controls.Find(name, true).Single();

        /// <summary>Reads a private field, for state the program keeps to itself.</summary>
        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }

    /// <summary>
    /// Removes the settings and log files that the program writes beside the test assembly, before
    /// and after each test of a class that derives from it.
    /// </summary>
    public abstract class FilesBesideAssembly : IDisposable
    {
        protected static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dashboard_config.enc");
        protected static readonly string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dashboard.log");

        protected FilesBesideAssembly() => Clean();

        public void Dispose() => Clean();

        private static void Clean()
        {
            NLog.LogManager.Configuration = null; // Closes the log file that Program opened
            File.Delete(ConfigPath);
            File.Delete(LogPath);
        }
    }
}
