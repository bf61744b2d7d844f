/*
 * Builds the host window around a CommunicationControl: the constructor points the control's
 * callbacks at this form's log, status-bar and frame-display methods, then merges the control's
 * menu items and toolbar into the window. The port text box is the source of the control's port,
 * copied once at start and again on every edit, with the settings pane refreshed after each copy.
 * Help > About fills an About box with an info text and asks for the licence to be shown.
 */
using System;
using System.Windows.Forms;
using ControlLibrary;
using ControlLibrary.MKI121V1;
using CustomDialogs;
using KS;

namespace Example
{
    /// <summary>
    /// Host program: holds the control's menu and toolbar, sets its port, shows its log, its
    /// settings and server state, and the latest frame; opens the About box from Help > About.
    /// </summary>
    public partial class MainForm : Form
    {
        private CommunicationControl communicationControl;

        public MainForm()
        {
            InitializeComponent();

            communicationControl = new CommunicationControl(this.components);
            communicationControl.CommunicationPort = textBoxPort.Text;
            communicationControl.OnMessageToLog = Log;
            communicationControl.OnCommunicationSettings_Change = ShowSettings;
            communicationControl.OnTCPState_Change = ShowTCPState;
            communicationControl.OnDataReceived = ShowFrame;

            // The items are copied into an array and inserted at index i, so they keep their own
            // order and all come ahead of the Help menu.
            ToolStripItem[] items = new ToolStripItem[communicationControl.LocalMenuBarTool.Count];
            communicationControl.LocalMenuBarTool.CopyTo(items, 0);
            for (int i = 0; i < items.Length; i++)
            {
                menuStripMain.Items.Insert(i, items[i]);
            }
            // Docked controls lay out starting from the back of the z-order, so sending the
            // toolbar back and then the menu strip leaves the menu outermost with the toolbar just
            // inside it, above the port panel.
            this.Controls.Add(communicationControl.LocalToolBar);
            communicationControl.LocalToolBar.SendToBack();
            menuStripMain.SendToBack();

            // Fills the settings pane once at start, after the port has been set above.
            ShowSettings();
        }

        private void Log(string message)
        {
            // Each line gets an HH:mm:ss time stamp from the local clock and ends with a newline,
            // so messages never run together.
            textBoxLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + message + Environment.NewLine);
        }

        private void ShowSettings()
        {
            toolStripStatusSettings.Text = communicationControl.CommSettingsInfo;
        }

        private void ShowTCPState(TCP_State state, string message)
        {
            toolStripStatusTCP.Text = message;
        }

        private bool ShowFrame(object data)
        {
            // The cast expects an INEMO_M1_FrameData boxed as object; any other type throws
            // InvalidCastException here.
            INEMO_M1_FrameData f = (INEMO_M1_FrameData)data;
            labelFrame.Text = string.Format("Frame {0}: Acc {1:0} {2:0} {3:0} mg, Gyro {4:0.0} {5:0.0} {6:0.0} dps, Mag {7:0} {8:0} {9:0} mG, " +
                                            "P {10:0.00} hPa, T {11:0.0} C, Q {12:0.00} {13:0.00} {14:0.00} {15:0.00}, Heading {16:0}",
                                            f.FrameIndex, f.AccX, f.AccY, f.AccZ, f.GyroX, f.GyroY, f.GyroZ, f.MagX, f.MagY, f.MagZ,
                                            f.Pressure, f.Temperature, f.Q0, f.Q1, f.Q2, f.Q3, f.Heading);
            return true;
        }

        private void textBoxPort_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke is passed on, so the control also sees partly typed port names.
            communicationControl.CommunicationPort = textBoxPort.Text;
            ShowSettings();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About("Sensor Tools", "Example host of the MKI121V1 communication control", "https://example.org/support");
            about.InfoArea.Text = "Connect a JALTERIX-MKI121V1 board and acquire its sensor data.";
            about.Show(About.AboutType.InfoAreaVisible, About.AboutLicenseVisible.True);
        }
    }
}
