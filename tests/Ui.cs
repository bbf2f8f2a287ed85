using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageFlashProject.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: each form that opens while an action runs is handed,
    /// in order, to the next answer; a form with no answer left is closed, so no test waits on a box.
    /// The texts of the message boxes are kept in Messages.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        public static void Run(Action action, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var seen = new HashSet<Form>();
            foreach (Form f in Application.OpenForms)
            {
                seen.Add(f);
            }
            Messages.Clear();
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A form that was hidden is handled again when it shows again (a file dialog's form
                // is shown each time the dialog is).
                seen.RemoveWhere(f => !f.Visible);
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (seen.Contains(f) || !f.Visible || !f.IsHandleCreated || f is CProgress || f is CHtmlToImage)
                    {
                        continue;
                    }
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                    }
                    Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : (Action<Form>)(g => g.Close());
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        try { answer(f); }
                        catch (Exception ex)
                        {
                            // Kept for the test, and the form is closed so that nothing waits on it.
                            if (failure == null) failure = ex;
                            if (!f.IsDisposed) f.Close();
                        }
                    }));
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null) throw new Exception("a form's answer failed; messages: " + string.Join(" | ", Messages), failure);
            Assert.True(queue.Count == 0, "forms expected but not opened: " + queue.Count);
        }

        /// <summary>Answers a message box (or any form) with the given result.</summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>Picks files in an open-file dialog and presses Open.</summary>
        public static Action<Form> OpenFiles(params string[] paths)
        {
            return f =>
            {
                ComboBox name = null;
                Button open = null;
                foreach (Control c in f.Controls)
                {
                    if (c.GetType() == typeof(ComboBox) && (name == null || c.Top < name.Top)) name = (ComboBox)c;
                    if (c is Button && c.Text == "Open") open = (Button)c;
                }
                // The folder first, then the names in it, as a user types them. Mono's dialog makes
                // thumbnails of the pictures it lists on a thread that waits for this one, and acting
                // on the dialog meanwhile deadlocks: it settles before each action.
                Settle(2000);
                name.Text = Path.GetDirectoryName(paths[0]);
                open.PerformClick();
                Settle(1000);
                name.Text = paths.Length == 1 ? Path.GetFileName(paths[0]) : "\"" + string.Join("\" \"", Array.ConvertAll(paths, Path.GetFileName)) + "\"";
                open.PerformClick();
            };
        }

        /// <summary>Pumps the messages for the given milliseconds.</summary>
        static void Settle(int ms)
        {
            for (var watch = System.Diagnostics.Stopwatch.StartNew(); watch.ElapsedMilliseconds < ms; System.Threading.Thread.Sleep(10))
            {
                Application.DoEvents();
            }
        }

        /// <summary>Runs some steps on the form that opened, then closes it.</summary>
        public static Action<Form> Then(Action<Form> steps)
        {
            return f =>
            {
                steps(f);
                if (!f.IsDisposed && f.Visible) f.Close();
            };
        }

        /// <summary>A field of a form (or, given a Type, a static field of that class).</summary>
        public static T Get<T>(object owner, string field)
        {
            Type type = owner as Type ?? owner.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null) return (T)fi.GetValue(owner is Type ? null : owner);
            }
            throw new MissingFieldException(type.Name, field);
        }

        public static void Click(object owner, string field)
        {
            object c = Get<object>(owner, field);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (mi != null) return mi.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }
    }
}
