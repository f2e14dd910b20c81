using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Fitness.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: raises input handlers and answers the dialogs
    /// that open meanwhile.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>Handles a dialog that has opened; returns false to take its default button.</summary>
        public Func<Form, bool> Answer;

        /// <summary>The texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>The dialogs shown, in order.</summary>
        public readonly List<Form> Dialogs = new List<Form>();

        /// <param name="answer">Handles a dialog that has opened; returns false to take its default button.</param>
        public Ui(Func<Form, bool> answer = null)
        {
            Answer = answer ?? (f => false);
            foreach (Form f in Application.OpenForms)
            {
                seen.Add(f);
            }
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || !seen.Add(form))
                    {
                        continue;
                    }
                    Dialogs.Add(form);
                    if (form is Fitness.Design.Classic.Controls.FormMessageBox)
                    {
                        Messages.Add(Descendants(form).OfType<RichTextBox>().First().Text);
                    }
                    if (!Answer(form))
                    {
                        ((Button)form.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>Raises a protected On... handler as the window system would.</summary>
        public static void Raise(Control control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>A field of the object, private or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static bool Wait(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandchild in Descendants(child))
                {
                    yield return grandchild;
                }
            }
        }

        /// <summary>The control of that name on the form or any of its children.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return Descendants(root).OfType<T>().First(c => c.Name == name);
        }
    }
}
