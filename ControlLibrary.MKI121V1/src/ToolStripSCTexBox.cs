/*
 * Toolbar text box that can refuse non-digit keys and clamps any number typed into the MinValue to
 * MaxValue range by rewriting its text.
 */
using System;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// Toolbar text box for a number kept between MinValue and MaxValue. Empty text stays empty.
    /// </summary>
    public class ToolStripSCTexBox : ToolStripTextBox
    {
        public bool AcceptOnlyNumber { get; set; }
        public ulong MinValue { get; set; }
        public ulong MaxValue { get; set; }

        /// <summary>
        /// Alignment of the text; Mono's ToolStripTextBox has none of its own.
        /// </summary>
        public HorizontalAlignment TextBoxAlign
        {
            get
            {
                return this.TextBox.TextAlign;
            }
            set
            {
                this.TextBox.TextAlign = value;
            }
        }

        public ToolStripSCTexBox()
        {
            // With MinValue left at 0, nothing is clamped until either bound is set.
            MaxValue = ulong.MaxValue;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace still pass, so digits can be erased.
            if (AcceptOnlyNumber && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            ulong value;
            // Empty or non-numeric text fails the parse and passes through unchanged.
            if (ulong.TryParse(this.Text, out value))
            {
                if (value > MaxValue)
                {
                    // With MaxValue 255, "300" becomes "255"; the assignment raises the text
                    // change again with the clamped value, so returning here skips only the
                    // out-of-range one.
                    this.Text = MaxValue.ToString();
                    return;
                }
                if (value < MinValue)
                {
                    this.Text = MinValue.ToString();
                    return;
                }
            }
            base.OnTextChanged(e);
        }
    }
}
