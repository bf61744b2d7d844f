namespace ControlLibrary
{
    partial class DebugTrace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxTrace = new System.Windows.Forms.TextBox();
            this.timerTrace = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBoxTrace
            // 
            this.textBoxTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTrace.Multiline = true;
            this.textBoxTrace.Name = "textBoxTrace";
            this.textBoxTrace.ReadOnly = true;
            this.textBoxTrace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // timerTrace
            // 
            this.timerTrace.Interval = 200;
            this.timerTrace.Tick += new System.EventHandler(this.timerTrace_Tick);
            // 
            // DebugTrace
            // 
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.textBoxTrace);
            this.Name = "DebugTrace";
            this.Text = "TRACE";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxTrace;
        private System.Windows.Forms.Timer timerTrace;
    }
}
