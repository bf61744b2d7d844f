using System;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// Communication settings: the TCP/IP demo server and its port. The values are those last
    /// accepted with OK.
    /// </summary>
    public partial class ComSettings : Form
    {
        private bool enableServer = false;
        private ushort ipPort = 9000;

        public ComSettings()
        {
            InitializeComponent();
            ShowValues();
        }

        #region Properties

            public bool EnableServer
            {
                get
                {
                    return enableServer;
                }
            }

            public ushort IpPort
            {
                get
                {
                    return ipPort;
                }
            }

        #endregion

        private void ShowValues()
        {
            checkBoxEnableServer.Checked = enableServer;
            numericUpDownPort.Value = ipPort;
        }

        /// <summary>
        /// OK takes the values shown; any other close puts the earlier ones back.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                enableServer = checkBoxEnableServer.Checked;
                ipPort = (ushort)numericUpDownPort.Value;
            }
            ShowValues();
            base.OnFormClosed(e);
        }
    }
}
