using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal boxes that the code under test opens, in order, from a UI timer, as a
    /// user would; a box with no answer left is closed, so no test hangs on one.
    /// </summary>
    public sealed class Modals : IDisposable
    {
        private readonly Queue<Action<Form>> answers;
        private readonly Timer timer = new Timer();
        private Form last;

        public readonly List<string> Seen = new List<string>();

        public Modals(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Modal && f.Visible && f != last)
                {
                    last = f;
                    f.VisibleChanged += (s, a) => last = null;
                    Seen.Add(f.Text);
                    if (answers.Count > 0)
                    {
                        answers.Dequeue()(f);
                    }
                    else
                    {
                        f.Close();
                    }
                    return;
                }
            }
        }

        public static T Find<T>(Control c, string name) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T && (child.Name == name || child.Text.Replace("&", "") == name))
                {
                    return (T)child;
                }
                T inner = Find<T>(child, name);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        /// <summary>
        /// Clicks the button with that text or name.
        /// </summary>
        public static Action<Form> Click(string button)
        {
            return f => Find<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Pumps the UI for the given time, so timers tick.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
