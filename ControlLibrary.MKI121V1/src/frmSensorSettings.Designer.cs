namespace ControlLibrary.MKI121V1
{
    partial class frmSensorSettings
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
            this.checkBoxAcc = new System.Windows.Forms.CheckBox();
            this.checkBoxGyro = new System.Windows.Forms.CheckBox();
            this.checkBoxMag = new System.Windows.Forms.CheckBox();
            this.checkBoxPress = new System.Windows.Forms.CheckBox();
            this.checkBoxTemp = new System.Windows.Forms.CheckBox();
            this.checkBoxAHRS = new System.Windows.Forms.CheckBox();
            this.checkBoxCompass = new System.Windows.Forms.CheckBox();
            this.checkBoxRawData = new System.Windows.Forms.CheckBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.labelHWVersion = new System.Windows.Forms.Label();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.labelDevGuid = new System.Windows.Forms.Label();
            this.labelSWVersion = new System.Windows.Forms.Label();
            this.labelCtrlVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxAcc
            // 
            this.checkBoxAcc.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAcc.Name = "checkBoxAcc";
            this.checkBoxAcc.Size = new System.Drawing.Size(150, 20);
            this.checkBoxAcc.Text = "Accelerometer";
            // 
            // checkBoxGyro
            // 
            this.checkBoxGyro.Location = new System.Drawing.Point(12, 36);
            this.checkBoxGyro.Name = "checkBoxGyro";
            this.checkBoxGyro.Size = new System.Drawing.Size(150, 20);
            this.checkBoxGyro.Text = "Gyroscope";
            // 
            // checkBoxMag
            // 
            this.checkBoxMag.Location = new System.Drawing.Point(12, 60);
            this.checkBoxMag.Name = "checkBoxMag";
            this.checkBoxMag.Size = new System.Drawing.Size(150, 20);
            this.checkBoxMag.Text = "Magnetometer";
            // 
            // checkBoxPress
            // 
            this.checkBoxPress.Location = new System.Drawing.Point(12, 84);
            this.checkBoxPress.Name = "checkBoxPress";
            this.checkBoxPress.Size = new System.Drawing.Size(150, 20);
            this.checkBoxPress.Text = "Pressure";
            // 
            // checkBoxTemp
            // 
            this.checkBoxTemp.Location = new System.Drawing.Point(12, 108);
            this.checkBoxTemp.Name = "checkBoxTemp";
            this.checkBoxTemp.Size = new System.Drawing.Size(150, 20);
            this.checkBoxTemp.Text = "Temperature";
            // 
            // checkBoxAHRS
            // 
            this.checkBoxAHRS.Location = new System.Drawing.Point(180, 12);
            this.checkBoxAHRS.Name = "checkBoxAHRS";
            this.checkBoxAHRS.Size = new System.Drawing.Size(150, 20);
            this.checkBoxAHRS.Text = "AHRS";
            // 
            // checkBoxCompass
            // 
            this.checkBoxCompass.Location = new System.Drawing.Point(180, 36);
            this.checkBoxCompass.Name = "checkBoxCompass";
            this.checkBoxCompass.Size = new System.Drawing.Size(150, 20);
            this.checkBoxCompass.Text = "Compass";
            // 
            // checkBoxRawData
            // 
            this.checkBoxRawData.Location = new System.Drawing.Point(180, 60);
            this.checkBoxRawData.Name = "checkBoxRawData";
            this.checkBoxRawData.Size = new System.Drawing.Size(150, 20);
            this.checkBoxRawData.Text = "Raw data";
            // 
            // labelFrequency
            // 
            this.labelFrequency.Location = new System.Drawing.Point(180, 86);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(80, 20);
            this.labelFrequency.Text = "Frequency (Hz):";
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.Location = new System.Drawing.Point(264, 84);
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(66, 20);
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "25",
            "50",
            "100"});
            // 
            // labelHWVersion
            // 
            this.labelHWVersion.Location = new System.Drawing.Point(12, 140);
            this.labelHWVersion.Name = "labelHWVersion";
            this.labelHWVersion.Size = new System.Drawing.Size(318, 20);
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.Location = new System.Drawing.Point(12, 160);
            this.labelFWVersion.Name = "labelFWVersion";
            this.labelFWVersion.Size = new System.Drawing.Size(318, 20);
            // 
            // labelDevGuid
            // 
            this.labelDevGuid.Location = new System.Drawing.Point(12, 180);
            this.labelDevGuid.Name = "labelDevGuid";
            this.labelDevGuid.Size = new System.Drawing.Size(318, 20);
            // 
            // labelSWVersion
            // 
            this.labelSWVersion.Location = new System.Drawing.Point(12, 200);
            this.labelSWVersion.Name = "labelSWVersion";
            this.labelSWVersion.Size = new System.Drawing.Size(318, 20);
            // 
            // labelCtrlVersion
            // 
            this.labelCtrlVersion.Location = new System.Drawing.Point(12, 220);
            this.labelCtrlVersion.Name = "labelCtrlVersion";
            this.labelCtrlVersion.Size = new System.Drawing.Size(318, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(174, 250);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(255, 250);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmSensorSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(342, 285);
            this.Controls.Add(this.checkBoxAcc);
            this.Controls.Add(this.checkBoxGyro);
            this.Controls.Add(this.checkBoxMag);
            this.Controls.Add(this.checkBoxPress);
            this.Controls.Add(this.checkBoxTemp);
            this.Controls.Add(this.checkBoxAHRS);
            this.Controls.Add(this.checkBoxCompass);
            this.Controls.Add(this.checkBoxRawData);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.comboBoxFrequency);
            this.Controls.Add(this.labelHWVersion);
            this.Controls.Add(this.labelFWVersion);
            this.Controls.Add(this.labelDevGuid);
            this.Controls.Add(this.labelSWVersion);
            this.Controls.Add(this.labelCtrlVersion);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSensorSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sensor settings";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxAcc;
        private System.Windows.Forms.CheckBox checkBoxGyro;
        private System.Windows.Forms.CheckBox checkBoxMag;
        private System.Windows.Forms.CheckBox checkBoxPress;
        private System.Windows.Forms.CheckBox checkBoxTemp;
        private System.Windows.Forms.CheckBox checkBoxAHRS;
        private System.Windows.Forms.CheckBox checkBoxCompass;
        private System.Windows.Forms.CheckBox checkBoxRawData;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.ComboBox comboBoxFrequency;
        private System.Windows.Forms.Label labelHWVersion;
        private System.Windows.Forms.Label labelFWVersion;
        private System.Windows.Forms.Label labelDevGuid;
        private System.Windows.Forms.Label labelSWVersion;
        private System.Windows.Forms.Label labelCtrlVersion;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
