/*
 * Lets the user pick a firmware file, passes its bytes to DfuLoader.Upgrade with a callback that
 * drives the progress bar, and reports the outcome through Log. Log writes each message both to
 * labelResult and, when a handler is attached, to OnMessageToLogSettings, so the host's log shows
 * the same text as the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KS;

namespace ControlLibrary.MKI121V1
{
    /// <summary>
    /// Uploads a DFU file to the board in DFU mode through the DFU loader.
    /// </summary>
    public partial class frmUploadFirmware : Form
    {
        /// <summary>
        /// Optional: Log tests it for null before each call, so the form also works with no host
        /// handler attached.
        /// </summary>
        public MessageToLog OnMessageToLogSettings;

        public frmUploadFirmware()
        {
            InitializeComponent();
        }

        private void Log(string message)
        {
            labelResult.Text = message;
            if (OnMessageToLogSettings != null)
            {
                OnMessageToLogSettings(message);
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "DFU files (*.dfu)|*.dfu|All files (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxFile.Text = dlg.FileName;
                }
            }
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            string file = textBoxFile.Text.Trim();
            // Because the text is trimmed first, a blank box becomes an empty path, which
            // File.Exists rejects the same way as a missing file.
            if (!File.Exists(file))
            {
                Log("Firmware upgrade: no DFU file chosen");
                return;
            }

            Log("Firmware upgrade started with " + Path.GetFileName(file));
            progressBarUpload.Value = 0;
            string version;
            // The progress callback writes each value it gets straight into the bar; version is
            // read only when the result is DFU_OK.
            switch (DfuLoader.Upgrade(File.ReadAllBytes(file), p => progressBarUpload.Value = p, out version))
            {
                case DFU_Result.DFU_OK:
                    Log("Firmware upgraded to version " + version);
                    break;
                case DFU_Result.DFU_NO_DEVICE:
                    Log("Firmware upgrade failed: no device in DFU mode");
                    break;
                // Any result other than DFU_OK and DFU_NO_DEVICE is reported as a file that is not
                // DFU.
                default:
                    Log("Firmware upgrade failed: " + Path.GetFileName(file) + " is not a DFU file");
                    break;
            }
        }
    }
}
