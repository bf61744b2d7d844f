/*
 * Wraps the About dialog's labels and text boxes in string properties, so callers fill it through
 * frmProduct, frmGroup and the rest before calling Show. Show checks the product name and the
 * licence file, decides which text boxes are visible, and only then shows the dialog modally.
 * Clicking the support link passes the link label's own text to Process.Start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CustomDialogs
{
	/// <summary>
	/// The box that About fills and shows
	/// </summary>
	public partial class frmAbout : Form
	{
		/// <summary>
		/// Licence text shown when asked for, read from beside the application
		/// </summary>
		public const string LicenseFileName = "License.txt";

		#region properties
		public string frmProduct
		{
			get{ return this.labelProduct.Text; }
			set{ this.labelProduct.Text = value; }
		}

		public string frmVersion
		{
			get{ return this.labelVersion.Text; }
			set{ this.labelVersion.Text = value; }
		}

		public string frmCopyright
		{
			get{ return this.labelCopyright.Text; }
			set{ this.labelCopyright.Text = value; }
		}

		public string frmGroup
		{
			get{ return this.labelGroup.Text; }
			set{ this.labelGroup.Text = value; }
		}

		public string frmSubject
		{
			get{ return this.labelSubject.Text; }
			set{ this.labelSubject.Text = value; }
		}

		public string frmSupportLink
		{
			get{ return this.linkLabelSupport.Text; }
			set{ this.linkLabelSupport.Text = value; }
		}

		public string frmInfoArea
		{
			get{ return this.textBoxInfoArea.Text; }
			set{ this.textBoxInfoArea.Text = value; }
		}
		#endregion

		public frmAbout()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, because the labels these setters write to
		/// exist only after InitializeComponent has run.
		/// </summary>
		public frmAbout(string sGroup, string sSubject, string sSupportLink) : this()
		{
			this.frmGroup = sGroup;
			this.frmSubject = sSubject;
			this.frmSupportLink = sSupportLink;
		}

		/// <summary>
		/// Shows the box modally; nothing is shown when the product is empty or the licence file
		/// asked for is missing.
		/// </summary>
		public About.AboutBox Show(About.AboutType iAboutType, About.AboutLicenseVisible isLicenseVisible)
		{
			if (this.frmProduct == "")
			{
				return About.AboutBox.ErrorField;
			}

			bool showLicense = (isLicenseVisible == About.AboutLicenseVisible.True);
			this.textBoxLicense.Visible = showLicense;
			if (showLicense)
			{
				// The licence is looked up in the application's base directory, not the working
				// directory; when it is missing, ErrorFile comes back before the dialog appears.
				string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LicenseFileName);
				if (!File.Exists(file))
				{
					return About.AboutBox.ErrorFile;
				}
				this.textBoxLicense.Text = File.ReadAllText(file);
			}

			// The info area is shown only for InfoAreaVisible; every other AboutType hides it.
			this.textBoxInfoArea.Visible = (iAboutType == About.AboutType.InfoAreaVisible);

			// ShowDialog blocks until the box is closed, and Ok is returned however it was closed.
			this.ShowDialog();

			return About.AboutBox.Ok;
		}

		private void linkLabelSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(this.frmSupportLink);
		}
	}
}
