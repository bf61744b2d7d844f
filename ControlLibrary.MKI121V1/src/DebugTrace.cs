/*
 * Polls the board's trace text into a read-only text box every 200 ms while the window is open,
 * through the two handler fields the host assigns.
 */
using System;
using System.Windows.Forms;

namespace ControlLibrary
{
    public delegate uint TraceGetHandler(out string trace);
    public delegate uint TraceEnableHandler(bool enable);

    /// <summary>
    /// Shows the board's trace while open: turns it on through OnTrace, polls OnGetTrace and
    /// turns it off when closed.
    /// </summary>
    public partial class DebugTrace : Form
    {
        public TraceGetHandler OnGetTrace;
        public TraceEnableHandler OnTrace;

        public DebugTrace()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (OnTrace != null)
            {
                OnTrace(true);
            }
            timerTrace.Start();
        }

        private void timerTrace_Tick(object sender, EventArgs e)
        {
            string trace;
            // Text is appended only when the handler returns 0 and yields a non-empty string.
            if (OnGetTrace != null && OnGetTrace(out trace) == 0 && trace != "")
            {
                // Carriage returns are dropped, then each line feed becomes Environment.NewLine,
                // so "a\r\nb" and "a\nb" both end up as one line break.
                textBoxTrace.AppendText(trace.Replace("\r", "").Replace("\n", Environment.NewLine));
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            timerTrace.Stop();
            if (OnTrace != null)
            {
                OnTrace(false);
            }
            base.OnFormClosing(e);
        }
    }
}
