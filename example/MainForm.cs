using System;
using System.Windows.Forms;
using CustomDialogs;

namespace Example
{
    /// <summary>
    /// Host program: opens the About box from Help > About.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About("Sensor Tools", "Example host of the MKI121V1 communication control", "https://example.org/support");
            about.InfoArea.Text = "Connect a JALTERIX-MKI121V1 board and acquire its sensor data.";
            about.Show(About.AboutType.InfoAreaVisible, About.AboutLicenseVisible.True);
        }
    }
}
