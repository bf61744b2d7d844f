namespace CustomDialogs
{
	partial class frmAbout
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.labelProduct = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelGroup = new System.Windows.Forms.Label();
			this.labelSubject = new System.Windows.Forms.Label();
			this.linkLabelSupport = new System.Windows.Forms.LinkLabel();
			this.textBoxInfoArea = new System.Windows.Forms.TextBox();
			this.textBoxLicense = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new System.Drawing.Size(120, 140);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.logoPictureBox.TabStop = false;
			// 
			// labelProduct
			// 
			this.labelProduct.Location = new System.Drawing.Point(144, 12);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(300, 20);
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(144, 36);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(300, 20);
			// 
			// labelCopyright
			// 
			this.labelCopyright.Location = new System.Drawing.Point(144, 60);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(300, 20);
			// 
			// labelGroup
			// 
			this.labelGroup.Location = new System.Drawing.Point(144, 84);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.Size = new System.Drawing.Size(300, 20);
			// 
			// labelSubject
			// 
			this.labelSubject.Location = new System.Drawing.Point(144, 108);
			this.labelSubject.Name = "labelSubject";
			this.labelSubject.Size = new System.Drawing.Size(300, 20);
			// 
			// linkLabelSupport
			// 
			this.linkLabelSupport.Location = new System.Drawing.Point(144, 132);
			this.linkLabelSupport.Name = "linkLabelSupport";
			this.linkLabelSupport.Size = new System.Drawing.Size(300, 20);
			this.linkLabelSupport.TabStop = true;
			this.linkLabelSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupport_LinkClicked);
			// 
			// textBoxInfoArea
			// 
			this.textBoxInfoArea.Location = new System.Drawing.Point(12, 164);
			this.textBoxInfoArea.Multiline = true;
			this.textBoxInfoArea.Name = "textBoxInfoArea";
			this.textBoxInfoArea.ReadOnly = true;
			this.textBoxInfoArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxInfoArea.Size = new System.Drawing.Size(432, 90);
			this.textBoxInfoArea.TabStop = false;
			// 
			// textBoxLicense
			// 
			this.textBoxLicense.Location = new System.Drawing.Point(12, 262);
			this.textBoxLicense.Multiline = true;
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.ReadOnly = true;
			this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLicense.Size = new System.Drawing.Size(432, 110);
			this.textBoxLicense.TabStop = false;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(369, 382);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "&OK";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(456, 417);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.labelGroup);
			this.Controls.Add(this.labelSubject);
			this.Controls.Add(this.linkLabelSupport);
			this.Controls.Add(this.textBoxInfoArea);
			this.Controls.Add(this.textBoxLicense);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Label labelProduct;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.Label labelSubject;
		private System.Windows.Forms.LinkLabel linkLabelSupport;
		private System.Windows.Forms.TextBox textBoxInfoArea;
		private System.Windows.Forms.TextBox textBoxLicense;
		private System.Windows.Forms.Button okButton;
	}
}
