namespace ControlLibrary.MKI121V1
{
    partial class CommunicationControl
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationControl));
            this.toolStripCommBar = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSensorSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCmbMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripTxtSamples = new ControlLibrary.ToolStripSCTexBox();
            this.toolStripBtnStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBarAcqSample = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLblNumSamples = new System.Windows.Forms.ToolStripLabel();
            this.menuStripCommMenu = new System.Windows.Forms.MenuStrip();
            this.Communication = new System.Windows.Forms.ToolStripMenuItem();
            this.Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.SensorSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.Acquisition = new System.Windows.Forms.ToolStripMenuItem();
            this.Samples = new System.Windows.Forms.ToolStripMenuItem();
            this.Continous = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Start = new System.Windows.Forms.ToolStripMenuItem();
            this.Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Identify = new System.Windows.Forms.ToolStripMenuItem();
            this.Trace = new System.Windows.Forms.ToolStripMenuItem();
            this.Enter_DFU_Mode = new System.Windows.Forms.ToolStripMenuItem();
            this.ResetDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.TimerGetSamples = new System.Windows.Forms.Timer(this.components);
            this.TimerUpdateTCPLogMessage = new System.Windows.Forms.Timer(this.components);
            this.toolStripCommBar.SuspendLayout();
            this.menuStripCommMenu.SuspendLayout();
            // 
            // toolStripCommBar
            // 
            this.toolStripCommBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnConnect,
            this.toolStripBtnSensorSetting,
            this.toolStripSeparator5,
            this.toolStripCmbMode,
            this.toolStripTxtSamples,
            this.toolStripBtnStart,
            this.toolStripBtnStop,
            this.toolStripSeparator2,
            this.toolStripProgressBarAcqSample,
            this.toolStripLblNumSamples});
            this.toolStripCommBar.Location = new System.Drawing.Point(0, 48);
            this.toolStripCommBar.Name = "toolStripCommBar";
            this.toolStripCommBar.Size = new System.Drawing.Size(671, 25);
            this.toolStripCommBar.TabIndex = 10;
            this.toolStripCommBar.Text = "Acquisition toolbar";
            // 
            // toolStripBtnConnect
            // 
            this.toolStripBtnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnConnect.Image")));
            this.toolStripBtnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnConnect.Name = "toolStripBtnConnect";
            this.toolStripBtnConnect.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnConnect.Text = "Connect";
            this.toolStripBtnConnect.ToolTipText = "Connect/Disconnect";
            // 
            // toolStripBtnSensorSetting
            // 
            this.toolStripBtnSensorSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSensorSetting.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSensorSetting.Image")));
            this.toolStripBtnSensorSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSensorSetting.Name = "toolStripBtnSensorSetting";
            this.toolStripBtnSensorSetting.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSensorSetting.Text = "SensorSetting";
            this.toolStripBtnSensorSetting.ToolTipText = "Settings of sensors";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripCmbMode
            // 
            this.toolStripCmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbMode.Items.AddRange(new object[] {
            "Samples",
            "Continous"});
            this.toolStripCmbMode.Name = "toolStripCmbMode";
            this.toolStripCmbMode.Size = new System.Drawing.Size(90, 25);
            this.toolStripCmbMode.ToolTipText = "Acquisition Mode";
            // 
            // toolStripTxtSamples
            // 
            this.toolStripTxtSamples.AcceptOnlyNumber = true;
            this.toolStripTxtSamples.MaxLength = 5;
            this.toolStripTxtSamples.MaxValue = ((ulong)(65535ul));
            this.toolStripTxtSamples.MinValue = ((ulong)(1ul));
            this.toolStripTxtSamples.Name = "toolStripTxtSamples";
            this.toolStripTxtSamples.Size = new System.Drawing.Size(80, 21);
            this.toolStripTxtSamples.TextBoxAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolStripTxtSamples.ToolTipText = "Number of samples (Max 65535)";
            // 
            // toolStripBtnStart
            // 
            this.toolStripBtnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnStart.Image")));
            this.toolStripBtnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnStart.Name = "toolStripBtnStart";
            this.toolStripBtnStart.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnStart.Text = "Start";
            // 
            // toolStripBtnStop
            // 
            this.toolStripBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnStop.Image")));
            this.toolStripBtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnStop.Name = "toolStripBtnStop";
            this.toolStripBtnStop.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnStop.Text = "Stop";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripProgressBarAcqSample
            // 
            this.toolStripProgressBarAcqSample.Name = "toolStripProgressBarAcqSample";
            this.toolStripProgressBarAcqSample.Size = new System.Drawing.Size(100, 22);
            this.toolStripProgressBarAcqSample.Step = 2;
            this.toolStripProgressBarAcqSample.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBarAcqSample.ToolTipText = "Acquisition progress";
            // 
            // toolStripLblNumSamples
            // 
            this.toolStripLblNumSamples.AutoSize = false;
            this.toolStripLblNumSamples.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripLblNumSamples.Name = "toolStripLblNumSamples";
            this.toolStripLblNumSamples.Size = new System.Drawing.Size(70, 22);
            this.toolStripLblNumSamples.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLblNumSamples.ToolTipText = "Number of samples";
            // 
            // menuStripCommMenu
            // 
            this.menuStripCommMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Communication});
            this.menuStripCommMenu.Location = new System.Drawing.Point(0, 0);
            this.menuStripCommMenu.Name = "menuStripCommMenu";
            this.menuStripCommMenu.Size = new System.Drawing.Size(200, 24);
            this.menuStripCommMenu.TabIndex = 0;
            this.menuStripCommMenu.Text = "menuStrip1";
            // 
            // Communication
            // 
            this.Communication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Connect,
            this.SensorSetting,
            this.Acquisition,
            this.Settings,
            this.toolStripSeparator3,
            this.Identify,
            this.Trace,
            this.Enter_DFU_Mode,
            this.ResetDevice});
            this.Communication.Name = "Communication";
            this.Communication.Size = new System.Drawing.Size(106, 20);
            this.Communication.Text = "Communication";
            // 
            // Connect
            // 
            this.Connect.Name = "Connect";
            this.Connect.Size = new System.Drawing.Size(160, 22);
            this.Connect.Text = "Connect";
            // 
            // SensorSetting
            // 
            this.SensorSetting.Name = "SensorSetting";
            this.SensorSetting.Size = new System.Drawing.Size(160, 22);
            this.SensorSetting.Text = "Sensor Setting...";
            // 
            // Acquisition
            // 
            this.Acquisition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Samples,
            this.Continous,
            this.toolStripSeparator1,
            this.Start,
            this.Stop});
            this.Acquisition.Name = "Acquisition";
            this.Acquisition.Size = new System.Drawing.Size(160, 22);
            this.Acquisition.Text = "Acquisition";
            // 
            // Samples
            // 
            this.Samples.Checked = true;
            this.Samples.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Samples.Name = "Samples";
            this.Samples.Size = new System.Drawing.Size(129, 22);
            this.Samples.Text = "Samples";
            // 
            // Continous
            // 
            this.Continous.Name = "Continous";
            this.Continous.Size = new System.Drawing.Size(129, 22);
            this.Continous.Text = "Continous";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(126, 6);
            // 
            // Start
            // 
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(129, 22);
            this.Start.Text = "Start";
            // 
            // Stop
            // 
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(129, 22);
            this.Stop.Text = "Stop";
            // 
            // Settings
            // 
            this.Settings.Name = "Settings";
            this.Settings.Size = new System.Drawing.Size(160, 22);
            this.Settings.Text = "Settings...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // Identify
            // 
            this.Identify.Name = "Identify";
            this.Identify.Size = new System.Drawing.Size(160, 22);
            this.Identify.Text = "Identify";
            // 
            // Trace
            // 
            this.Trace.Name = "Trace";
            this.Trace.Size = new System.Drawing.Size(160, 22);
            this.Trace.Text = "Trace";
            // 
            // Enter_DFU_Mode
            // 
            this.Enter_DFU_Mode.Name = "Enter_DFU_Mode";
            this.Enter_DFU_Mode.Size = new System.Drawing.Size(160, 22);
            this.Enter_DFU_Mode.Text = "Firmware upgrade...";
            // 
            // ResetDevice
            // 
            this.ResetDevice.Name = "ResetDevice";
            this.ResetDevice.Size = new System.Drawing.Size(160, 22);
            this.ResetDevice.Text = "Reset Device";
            // 
            // TimerGetSamples
            // 
            this.TimerGetSamples.Tick += new System.EventHandler(this.TimerGetSamples_Tick);
            // 
            // TimerUpdateTCPLogMessage
            // 
            this.TimerUpdateTCPLogMessage.Interval = 500;
            this.TimerUpdateTCPLogMessage.Tick += new System.EventHandler(this.TimerUpdateTCPLogMessage_Tick);
            this.menuStripCommMenu.ResumeLayout(false);
            this.menuStripCommMenu.PerformLayout();
            this.toolStripCommBar.ResumeLayout(false);
            this.toolStripCommBar.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripCommBar;
        private System.Windows.Forms.ToolStripButton toolStripBtnConnect;
        private System.Windows.Forms.ToolStripButton toolStripBtnSensorSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripBtnStart;
        private System.Windows.Forms.ToolStripButton toolStripBtnStop;
        private System.Windows.Forms.ToolStripComboBox toolStripCmbMode;
        private ToolStripSCTexBox toolStripTxtSamples;
        private System.Windows.Forms.MenuStrip menuStripCommMenu;
        private System.Windows.Forms.ToolStripMenuItem Communication;
        private System.Windows.Forms.ToolStripMenuItem Connect;
        private System.Windows.Forms.ToolStripMenuItem SensorSetting;
        private System.Windows.Forms.ToolStripMenuItem Acquisition;
        private System.Windows.Forms.ToolStripMenuItem Samples;
        private System.Windows.Forms.ToolStripMenuItem Continous;
        private System.Windows.Forms.ToolStripMenuItem Start;
        private System.Windows.Forms.ToolStripMenuItem Stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Settings;
        private System.Windows.Forms.Timer TimerGetSamples;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarAcqSample;
        private System.Windows.Forms.ToolStripLabel toolStripLblNumSamples;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem Identify;
        private System.Windows.Forms.ToolStripMenuItem Trace;
        private System.Windows.Forms.ToolStripMenuItem Enter_DFU_Mode;
        private System.Windows.Forms.ToolStripMenuItem ResetDevice;
        private System.Windows.Forms.Timer TimerUpdateTCPLogMessage;
    }
}
