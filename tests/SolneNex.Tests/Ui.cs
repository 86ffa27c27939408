using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SolneNex.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a call opens, from the UI thread: a WinForms timer finds each
    /// dialog once and hands it to the test, which presses a button or reads it.
    /// </summary>
    static class Ui
    {
        /// <summary>Runs action; each dialog that opens meanwhile goes to handle. Returns their texts.</summary>
        public static List<string> Dialogs(Action action, Action<Form> handle)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            Exception failed = null;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && done.Add(f))
                    {
                        seen.Add(Text(f));
                        // Handled after this tick returns: Mono does not fire a timer again while
                        // its Tick runs, so a dialog opened by the handler would wait forever.
                        f.BeginInvoke((Action)(() =>
                        {
                            try { if (failed == null) handle(f); }
                            catch (Exception x) { failed = x; }
                            if (failed != null) f.Close();
                        }));
                    }
            };
            t.Start();
            try { action(); }
            finally { t.Stop(); t.Dispose(); }
            if (failed != null) throw new Exception("dialog handler failed; dialogs: " + string.Join(" | ", seen), failed);
            return seen;
        }

        /// <summary>Runs action and presses the first of buttons that each dialog holds.</summary>
        public static List<string> Answer(Action action, params string[] buttons)
        {
            return Dialogs(action, f =>
            {
                Button b = buttons.Select(n => Find<Button>(f, x => x.Text.Replace("&", "") == n)).FirstOrDefault(x => x != null);
                if (b != null) b.PerformClick(); else f.Close();
            });
        }

        /// <summary>
        /// Picks path in a file dialog and presses Open. Messages are pumped first: Mono's dialog
        /// makes thumbnails of the folder's images on a thread that waits for the UI thread, and
        /// pressing Open before that ends deadlocks.
        /// </summary>
        public static void PickFile(Form dialog, string path)
        {
            for (int i = 0; i < 40; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
            Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Find<Button>(dialog, b => b.Text.Replace("&", "") == "Open").PerformClick();
        }

        /// <summary>
        /// Hides a screen the test showed and lets its window go: under Mono a form shown modeless
        /// keeps a window that a later ShowDialog (the main menu's) opens disabled.
        /// </summary>
        public static void Put(Form f)
        {
            f.Hide();
            Call(f, "DestroyHandle");
        }

        /// <summary>The message of a message box, or the caption of any other dialog.</summary>
        public static string Text(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && match((T)c)) return (T)c;
                T x = Find(c, match);
                if (x != null) return x;
            }
            return null;
        }

        /// <summary>A control or field of a form by its name (designer fields are private).</summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a private or protected method, e.g. a handler or OnKeyDown.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }
}
