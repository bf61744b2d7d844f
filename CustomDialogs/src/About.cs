using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace CustomDialogs
{
 	/// <summary>
 	/// About windows
 	/// </summary>
	public class About
	{
		public enum AboutBox
		{
			Ok,
			ErrorField,
			ErrorFile
		}

		public enum AboutType
		{
			Simple,
			InfoAreaVisible
		}

		public enum AboutLicenseVisible
		{
			True,
			False
		}

		public enum AboutFunction
		{
			Ok,
			Error
		}

		/// <summary>
		/// The wrapped form. Every property except InfoArea reads and writes its fields directly,
		/// so a value set here reaches the form with no further copying.
		/// </summary>
		private frmAbout	frmA;

		/// <summary>
		/// Holds info text the caller edits through InfoArea. It is not placed on the form, and
		/// Show passes on only its Text.
		/// </summary>
		private CustomRichEdit	infoArea;


		#region properties
		public string Product
		{
			get{ return this.frmA.frmProduct; }
			set{ this.frmA.frmProduct =	value; }
		}

		public System.Drawing.Image LeftImage
		{
			get{ return this.frmA.logoPictureBox.Image; }
			set{ this.frmA.logoPictureBox.Image = value; }
		}

		public string Version
		{
			get{ return this.frmA.frmVersion; }
			set{ this.frmA.frmVersion =	value; }
		}

		public string Copyright
		{
			get{ return this.frmA.frmCopyright; }
			set{ this.frmA.frmCopyright =	value; }
		}

		public string Group
		{
			get{ return this.frmA.frmGroup; }
			set{ this.frmA.frmGroup = value; }
		}

		public string Subject
		{
			get{ return this.frmA.frmSubject; }
			set{ this.frmA.frmSubject = value; }
		}

		public string SupportLink
		{
			get{ return this.frmA.frmSupportLink; }
			set{ this.frmA.frmSupportLink = value; }
		}

		/// <summary>
		/// Read-only, so callers change the contents of this one editor rather than replacing it.
		/// </summary>
		public CustomRichEdit InfoArea
		{
			get{ return this.infoArea; }
		}

		#endregion


		#region methods

		/// <summary>
		/// Copies the current info text into the form, then returns whatever result the form's own
		/// Show gives for the chosen layout and license option.
		/// </summary>
		public AboutBox Show(AboutType iAboutType, AboutLicenseVisible isLicenseVisible)
		{
			this.frmA.frmInfoArea = this.infoArea.Text;
			return frmA.Show(iAboutType, isLicenseVisible);
		}

		public About()
		{
			this.frmA = new frmAbout();
			this.infoArea = new CustomRichEdit();

			#region form default test
			// GetCallingAssembly here gives the assembly whose code constructed this object, so
			// the defaults describe the host program rather than this library.
			Object[] attributes = Assembly.GetCallingAssembly().
				GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

			if(attributes.Length >0 )
			{
				AssemblyTitleAttribute asstitle = (AssemblyTitleAttribute)attributes[0];
				// If the title attribute exists but its title is empty, the form caption is left
				// unchanged.
				if( asstitle.Title != "" )
				{
					frmA.Text = string.Format("About {0} ",asstitle.Title);
				}

			}
			else
			{
				frmA.Text = string.Format("About {0} ", Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase));
			}

			attributes = Assembly.GetCallingAssembly().
				GetCustomAttributes(typeof(AssemblyProductAttribute), false);

			if(attributes.Length == 0)
			{
				frmA.frmProduct = "";
			}
			else
			{
				AssemblyProductAttribute assproduct = (AssemblyProductAttribute)attributes[0];
				frmA.frmProduct = assproduct.Product;
			}

			frmA.frmVersion = String.Format("Ver. {0}", Assembly.GetCallingAssembly().GetName().Version);

			attributes = Assembly.GetCallingAssembly().
				GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			
			if(attributes.Length == 0)
			{
				frmA.frmCopyright = "";
			}
			else
			{
				AssemblyCopyrightAttribute asscopyright = (AssemblyCopyrightAttribute)attributes[0];
				frmA.frmCopyright = asscopyright.Copyright; 
			}

			#endregion
		}

		/// <summary>
		/// Fills in the same defaults as the parameterless constructor, but builds the form with
		/// the group, subject and support link passed in.
		/// </summary>
		public About( string sGroup, string sSubject, string sSupportLink)
         {
			this.frmA			 = new frmAbout(sGroup, sSubject, sSupportLink);
			this.infoArea		 = new CustomRichEdit();
			
			#region form default test
			Object[] attributes = Assembly.GetCallingAssembly().
				GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

			if(attributes.Length >0 )
			{
				AssemblyTitleAttribute asstitle = (AssemblyTitleAttribute)attributes[0];
				if( asstitle.Title != "" )
				{
					frmA.Text = string.Format("About {0} ",asstitle.Title);
				}

			}
			else
			{
				frmA.Text = string.Format("About {0} ", Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase));
			}

			attributes = Assembly.GetCallingAssembly().
				GetCustomAttributes(typeof(AssemblyProductAttribute), false);

			if(attributes.Length == 0)
			{
				frmA.frmProduct = "";
			}
			else
			{
				AssemblyProductAttribute assproduct = (AssemblyProductAttribute)attributes[0];
				frmA.frmProduct = assproduct.Product;
			}

			frmA.frmVersion = String.Format("Ver. {0}", Assembly.GetCallingAssembly().GetName().Version);

			attributes = Assembly.GetCallingAssembly().
				GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			
			if(attributes.Length == 0)
			{
				frmA.frmCopyright = "";
			}
			else
			{
				AssemblyCopyrightAttribute asscopyright = (AssemblyCopyrightAttribute)attributes[0];
				frmA.frmCopyright = asscopyright.Copyright; 
			}

			#endregion
		}
		#endregion
		
	} // End Class 'About'

	public enum LicenseChoice
	{
		Yes,
		No,
		Close
	}

	public enum LicenseRdoShow
	{
		True,
		False
	}

} // End namespace 'CustomDialogs'
