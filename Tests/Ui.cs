// Test helper: drives the program's forms as a user would. While an action runs, a timer on the
// same thread answers each window that opens (key dialog, message boxes, print preview, file
// dialog, main window) and records its caption and its text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            while (type.GetField(field, Any) == null) type = type.BaseType;
            return (T)type.GetField(field, Any).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs action; each window it opens is handed to answer (which returns true when it dealt
        /// with the window) or else closed. Returns "caption: text" of every window seen, where
        /// the text is a message box's message or the texts of the window's controls.
        /// </summary>
        public static List<string> Run(Action action, Func<Form, bool> answer = null)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    FieldInfo message = f.GetType().GetField("msgbox_text", Any);
                    seen.Add(f.Text + ": " + (message != null ? message.GetValue(f) : Texts(f)));
                    if (answer == null || !answer(f)) f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Answers the file dialog of form (its field openFileDialog) by choosing the given files.
        /// </summary>
        public static Func<Form, bool> Choose(Form form, params string[] files)
        {
            OpenFileDialog dialog = Get<OpenFileDialog>(form, "openFileDialog");
            return f =>
            {
                if (f.Text != dialog.Title) return false;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = string.Join(" ", files.Select(n => "\"" + n + "\""));
                Get<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            };
        }

        private static string Texts(Control control)
        {
            return string.Join(" | ", control.Controls.Cast<Control>().Select(c => (c.Text + " " + Texts(c)).Trim()).Where(t => t.Length > 0));
        }
    }
}
