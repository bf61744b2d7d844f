/*
 * A user control that drives one sensor board from a toolbar and a Communication menu: it connects
 * and disconnects, opens the sensor and communication settings dialogs, starts and stops
 * acquisition, and offers identify, trace, reset and firmware upgrade. Menu items and toolbar
 * buttons share the same click handlers, so both surfaces always lead to one code path, and the
 * connect handler toggles between connecting and disconnecting based on DeviceConnected. While
 * acquisition runs, a 30 ms timer drains every pending frame from the device, reports progress,
 * passes each frame to OnDataReceived and, when a demo TCP server is running, sends its raw bytes
 * to all clients. Server log lines are queued under a lock by TCPMessage and flushed to
 * OnMessageToLog by a second 500 ms timer. Start, stop and reconnect go through StartStopEnabler
 * and the connect handler, which keep the enabled state of buttons and menu items in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ControlLibrary.TCPService;
using KS;

namespace ControlLibrary.MKI121V1
{
    public partial class CommunicationControl : CommunicationBase
    {
            private enum StartMode
            {
                Mode_Normal,
                Mode_AHRS
            }

            /// <summary>
            /// Communication settings dialog; its EnableServer and IpPort values are read at each
            /// connect to decide whether and where the demo TCP server is created.
            /// </summary>
            private ComSettings dlgCom = null;
            /// <summary>
            /// Device handle shared with the sensor settings dialog, which receives this same
            /// instance in InitComponent, so settings and acquisition talk to one connection.
            /// </summary>
            private INEMO_M1_Device sdk2Com = null;
            private frmSensorSettings dlgSensorSetting = null;
            private DeviceDetector usbDetect = null;
            /// <summary>
            /// One frame buffer reused for every GetSample call in TimerGetSamples_Tick; each frame
            /// overwrites the previous one before it is forwarded.
            /// </summary>
            private INEMO_M1_FrameData DeviceData;
            /// <summary>
            /// Null whenever no demo server is running; the tick handler and the start/stop
            /// handlers test it before sending data or reporting TCP state.
            /// </summary>
            private TCPServer m_Server = null;
            /// <summary>
            /// Log lines queued by TCPMessage and emptied by TimerUpdateTCPLogMessage_Tick; every
            /// access to it takes a lock on the list itself.
            /// </summary>
            private List<string> TCPMessages;
            private DebugTrace dbgTrace = null;
            /// <summary>
            /// Bit flags of the modules the connected device reports through GetModules; reset to
            /// NONE on disconnect, so ModuleAHRS, ModuleTrace and ModuleCompass all read false
            /// while disconnected.
            /// </summary>
            private INEMO_M1_MODULES availableModules;

            #region Overriding

            public override DeviceManaged DeviceType
            {
                get
                {
                    return DeviceManaged.JALTERIX_MKI121V1;
                }
            }

            public override string DeviceNickName
            {
                get
                {
                    return "INEMO-M1";
                }
            }

            public bool ModuleAHRS
            {
                get
                {
                    // Masks a single flag out of availableModules, so the result stays correct
                    // whatever other module bits are set; ModuleTrace and ModuleCompass below test
                    // their own flag the same way.
                    return ((availableModules & INEMO_M1_MODULES.INEMO_M1_MODULES_AHRS) == INEMO_M1_MODULES.INEMO_M1_MODULES_AHRS);
                }
            }

            public bool ModuleTrace
            {
                get
                {
                    return ((availableModules & INEMO_M1_MODULES.INEMO_M1_MODULES_TRACE) == INEMO_M1_MODULES.INEMO_M1_MODULES_TRACE);
                }
            }

            public bool ModuleCompass
            {
                get
                {
                    return ((availableModules & INEMO_M1_MODULES.INEMO_M1_MODULES_COMPASS) == INEMO_M1_MODULES.INEMO_M1_MODULES_COMPASS);
                }
            }

            public override bool IsModeAHRSEnabled
            {
                get
                {
                    // Reads the output mode chosen in the sensor settings dialog rather than the
                    // device modules, so this reflects what the user selected for the next
                    // acquisition.
                    return ((dlgSensorSetting.OutputMode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS) == INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS);
                }
            }

            public override bool UnitsVisible
            {
                get
                {
                    return !dlgSensorSetting.RawData;
                }
            }

            public override double Frequency
            {
                get
                {
                    return this.AcquisitionFrequency;
                }
            }

            public override DeviceSensorDataAvailable DeviceSensors
            {
                get
                {
                    // While disconnected every sensor kind is reported as available; only a
                    // connected device narrows the set to what the settings dialog selects.
                    if (!DeviceConnected)
                    {
                        return DeviceSensorDataAvailable.All;
                    }

                    // Starts from None and adds one flag per selected output; for example,
                    // accelerometer and gyroscope data with AHRS mode on gives Accelerometer |
                    // Gyroscope | Quaternion | Angle.
                    DeviceSensorDataAvailable sd = DeviceSensorDataAvailable.None;

                    if ((dlgSensorSetting.OutputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_ACC) == INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_ACC)
                    {
                        sd |= DeviceSensorDataAvailable.Accelerometer;
                    }
                    if ((dlgSensorSetting.OutputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_GYRO) == INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_GYRO)
                    {
                        sd |= DeviceSensorDataAvailable.Gyroscope;
                    }
                    if ((dlgSensorSetting.OutputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_MAG) == INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_MAG)
                    {
                        sd |= DeviceSensorDataAvailable.Magnetometer;
                    }
                    if ((dlgSensorSetting.OutputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_PRESS) == INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_PRESS)
                    {
                        sd |= DeviceSensorDataAvailable.Barometer;
                    }
                    if ((dlgSensorSetting.OutputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_TEMP) == INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_TEMP)
                    {
                        sd |= DeviceSensorDataAvailable.Temperature;
                    }
                    if ((dlgSensorSetting.OutputMode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS) == INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS)
                    {
                        sd |= DeviceSensorDataAvailable.Quaternion | DeviceSensorDataAvailable.Angle;
                    }
                    if ((dlgSensorSetting.OutputMode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_COMPASS) == INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_COMPASS)
                    {
                        sd |= DeviceSensorDataAvailable.Heading;
                    }

                    return sd;
                }
            }

            public override ushort IpPort
            {
                get
                {
                    return this.dlgCom.IpPort;
                }
            }

            public override bool TCPIPEnabled
            {
                get
                {
                    return this.dlgCom.EnableServer;
                }
            }

            public override ToolStrip LocalToolBar
            {
                get
                {
                    return this.toolStripCommBar;
                }
            }

            public override ToolStripItemCollection LocalMenuBarTool
            {
                get
                {
                    return this.menuStripCommMenu.Items;
                }
            }

            public override string MCUID
            {
                get
                {
                    string ver;
                    // Queries the device on each read of this property; any result other than OK
                    // yields an empty string instead of a partial value.
                    if (sdk2Com.GetInfo(INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_MCUID, out ver) == (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        ver = "MCU ID :{" + ver + "}";
                    else
                        ver = "";

                    return ver;
                }
            }

            /// <summary>
            /// Returns the numeric parts of the firmware version; for example a reply of "V2.2.0"
            /// is cut at its first digit to "2.2.0" and split into "2", "2", "0". A failed query or
            /// a reply without any digit gives an empty array.
            /// </summary>
            public string[] FWOnlyVer
            {
                get
                {
                    string ver;
                    if (sdk2Com.GetInfo(INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_FW_VERSION, out ver) != (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        ver = "";

                    // A failed query leaves ver as an empty string here, which trims to empty,
                    // finds no digit and ends as the empty array.
                    ver = ver.Trim();

                    int digitIndex = ver.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
                    ver = digitIndex >= 0 ? ver.Substring(digitIndex) : "";
                    
                    if (ver != "")
                        return ver.Split(new char[] { '.' });
                    else
                        return new string[0];
                }
            }

            public override string FirmwareVersion
            {
                get
                {
                    string fwVer;
                    // Combines firmware and AHRS library versions; for example "2.2.0" and "1.0"
                    // give "Firmware :2.2.0 - 1.0", and if both queries fail the result is an
                    // empty string.
                    if (sdk2Com.GetInfo(INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_FW_VERSION, out fwVer) != (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        fwVer = "";

                    string lVer;
                    if (sdk2Com.GetInfo(INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_AHRS_LIBRARY, out lVer) != (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        lVer = "";
                    
                    if (lVer != "")
                        fwVer += " - " + lVer;
                    
                    if (fwVer != "")
                        fwVer = "Firmware :" + fwVer;

                    return fwVer;
                }
            }

            public override string HardwareVersion
            {
                get
                {
                    string ver;
                    if (sdk2Com.GetInfo(INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_HW_VERSION, out ver) == (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        ver = "Hardware :" + ver;
                    else
                        ver = "";

                    return ver;
                }
            }

            public override void Clear()
            {
                // MinValue is the marker toolStripBtnStart_Click checks to stamp a new acquisition
                // start time, so clearing here makes the next start record a fresh time.
                this.StartAcquisition = DateTime.MinValue;
                this.toolStripLblNumSamples.Text = "";
            }

            #endregion

            public void TCPMessage(string message)
            {
                // Locked because TimerUpdateTCPLogMessage_Tick reads and clears this same list
                // under the same lock, so an add cannot interleave with the flush.
                lock (TCPMessages)
                {
                    TCPMessages.Add(message);
                }
            }

            #region Properties

                private double AcquisitionFrequency
                {
                    get
                    {
                        return Sampling;
                    }
                }

                /// <summary>
                /// Hides the base member; acquisition counts as running exactly while the sampling
                /// timer is enabled, which StartStopEnabler switches together with the buttons.
                /// </summary>
                public new bool AcquisitionStarted
                {
                    get
                    {
                        return TimerGetSamples.Enabled;
                    }
                }

                private float Sampling
                {
                    get
                    {
                        return dlgSensorSetting.Frequency;
                    }
                }

                /// <summary>
                /// An empty text box falls back to the box's MinValue, which the designer sets to
                /// 1; otherwise the text is converted to an int, bounded by the box's 65535 maximum
                /// and five-character length.
                /// </summary>
                private int NumSamples 
                {
                    get 
                    {
                        if (toolStripTxtSamples.Text.Equals(""))
                            return ((int)toolStripTxtSamples.MinValue);
                        else
                            return Convert.ToInt32(toolStripTxtSamples.Text); 
                    }
                }

            #endregion

            #region contructors

                public CommunicationControl()
                {
                    InitializeComponent();

                    InitComponent();
                }

                /// <summary>
                /// The control adds itself to the supplied container before building its children,
                /// then runs the same initialization as the parameterless constructor.
                /// </summary>
                public CommunicationControl(IContainer container)
                {
                    container.Add(this);

                    InitializeComponent();

                    InitComponent();
                }

                /// <summary>
                /// Must run after InitializeComponent, because it wires handlers to the controls
                /// that method creates; the device is created before the settings dialog because
                /// the dialog takes it as a constructor argument.
                /// </summary>
                public void InitComponent()
                {
                    dlgCom = new ComSettings();
                    sdk2Com = new INEMO_M1_Device();
                    dlgSensorSetting = new frmSensorSettings(sdk2Com);
                    DeviceData = new INEMO_M1_FrameData();

                    usbDetect = new DeviceDetector();
                    usbDetect.DeviceArrived += new DeviceDetectorEventHandler(usbDetect_DeviceArrived);
                    usbDetect.DeviceRemoved += new DeviceDetectorEventHandler(usbDetect_DeviceRemoved);
                    

                    // The default sample count is set before the TextChanged handler is attached
                    // below, so this assignment raises no settings-change notification.
                    this.toolStripTxtSamples.Text = "1000";
                    this.toolStripTxtSamples.AutoSize = false;
                    this.toolStripTxtSamples.Width = 15;

                    TCPMessages = new List<string>();
                    m_Server = null;
                    dbgTrace = null;
                    availableModules = INEMO_M1_MODULES.INEMO_M1_MODULES_NONE;

                    //setting events
                    this.Settings.Click += new System.EventHandler(this.Settings_Click);
                    this.toolStripCmbMode.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbMode_SelectedIndexChanged);
                    this.toolStripBtnConnect.Click += new System.EventHandler(this.toolStripBtnConnect_Click);
                    this.toolStripBtnSensorSetting.Click += new System.EventHandler(this.toolStripBtnSensorSetting_Click);
                    this.toolStripBtnStart.Click += new System.EventHandler(this.toolStripBtnStart_Click);
                    this.toolStripBtnStop.Click += new System.EventHandler(this.toolStripBtnStop_Click);

                    this.Connect.Click += new System.EventHandler(this.toolStripBtnConnect_Click);
                    this.SensorSetting.Click += new System.EventHandler(this.toolStripBtnSensorSetting_Click);
                    this.Start.Click += new System.EventHandler(this.toolStripBtnStart_Click);
                    this.Stop.Click += new System.EventHandler(this.toolStripBtnStop_Click);
                    this.ResetDevice.Click += new System.EventHandler(this.ResetDevice_Click);
                    this.Enter_DFU_Mode.Click += new System.EventHandler(this.Enter_DFU_Mode_Click);
                    this.Trace.Click += new System.EventHandler(this.Trace_Click);
                    this.Identify.Click += new System.EventHandler(this.Identify_Click);

                    this.toolStripTxtSamples.TextChanged += new System.EventHandler(this.toolStripTxtSamples_TextChanged);
                    this.Samples.Click += new System.EventHandler(this.Samples_Click);
                    this.Continous.Click += new System.EventHandler(this.Continous_Click);
                    this.dlgSensorSetting.OnMessageToLogSettings += new MessageToLog(MessageToLogFromSetting);


                    //Init Components     
                    TimerGetSamples.Interval = 30;
                    // Acquisition starts disabled; TimerGetSamples is only enabled through
                    // StartStopEnabler once a device is connected and Start is clicked.
                    TimerGetSamples.Enabled = false;

                    DeviceConnected = false;
                    toolStripBtnStart.Enabled = false;
                    toolStripBtnStop.Enabled = false;
                    toolStripLblNumSamples.Visible = false;
                    toolStripBtnSensorSetting.Enabled = false;
                    SensorSetting.Enabled = false;
                    Start.Enabled = false;
                    Stop.Enabled = false;
                    toolStripProgressBarAcqSample.Visible = true;

                    // Runs after the SelectedIndexChanged handler is wired, so it fires that
                    // handler: continuous mode is selected, Continous is checked instead of the
                    // designer's Samples, the sample box and progress bar are hidden and the
                    // counter label shown.
                    toolStripCmbMode.SelectedIndex = 1;

                    Clear();
                }

            #endregion

            /// <summary>
            /// Disconnects only when the removed port is the one in use and the device is
            /// connected; clicking the connect button while connected takes the disconnect path.
            /// </summary>
            void usbDetect_DeviceRemoved(object sender, DeviceDetectorEventArgs e)
            {
                if (CommunicationPort == e.PortName && DeviceConnected)
                {
                    toolStripBtnConnect.PerformClick();
                }
            }

            void usbDetect_DeviceArrived(object sender, DeviceDetectorEventArgs e)
            {
                // Only plug events with this VID and PID pair are logged; the PID is compared
                // upper-cased so a lower-case report still matches, while the VID must match
                // exactly.
                if (e.VID == "0483" && e.PID.ToUpper() == "600D")
                {
                    if (OnMessageToLog != null)
                    {
                        OnMessageToLog("Device plugged " + e.FriendlyName);
                    }
                }
            }

            private void MessageToLogFromSetting(string str)
            {
                // Empty strings from the settings and firmware dialogs are dropped instead of
                // being logged as blank lines.
                if (OnMessageToLog != null && str != "")
                {
                    OnMessageToLog(str);
                }
            }

            #region Toolstrip and menu events

                private void toolStripBtnSensorSetting_Click(object sender, EventArgs e)
                {
                    // The settings dialog is refused during acquisition because StartStopEnabler
                    // also disables this button and menu item while sampling; the check guards
                    // calls that arrive by other routes.
                    if (DeviceConnected && !AcquisitionStarted)
                    {
                        dlgSensorSetting.ShowSettingDialog(ModuleAHRS, ModuleCompass);

                        if (OnCommunicationSettings_Change != null)
                        {
                            OnCommunicationSettings_Change();
                        }
                    }
                }

                private void Identify_Click(object sender, EventArgs e)
                {
                    // The message is narrowed step by step: not connected, then unsupported, then
                    // success only if Identify returns OK.
                    string msg = this.DeviceType.ToString() + " not connected";

                    if (DeviceConnected)
                    {
                        msg = this.DeviceType.ToString() + " Identify command not supported";
                        if (sdk2Com.Identify() == (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        {
                            msg = this.DeviceType.ToString() + " device identified successfully";
                        }
                    }

                    if (OnMessageToLog != null && msg != "")
                    {
                        OnMessageToLog(msg);
                    }
                }

                private void Trace_Click(object sender, EventArgs e)
                {
                    // The menu item is disabled while a trace window is open, so at most one
                    // DebugTrace window exists; the null check covers the same rule.
                    if (this.Trace.Enabled == true)
                    {
                        if (dbgTrace == null)
                        {
                            dbgTrace = new DebugTrace();
                            // The window gets delegates bound to the device's trace methods;
                            // dbgTrace_Disposed clears them when the window goes away.
                            dbgTrace.OnGetTrace = sdk2Com.GetTrace;
                            dbgTrace.OnTrace = sdk2Com.Trace;

                            dbgTrace.Disposed += new EventHandler(dbgTrace_Disposed);
                            dbgTrace.Show();

                            this.Trace.Enabled = false;
                            if (OnMessageToLog != null)
                            {
                                OnMessageToLog("TRACE Window opened");
                            }
                        }
                    }
                }

                /// <summary>
                /// Re-enables the Trace item and drops the delegates and the reference, so the next
                /// click creates a new window instead of reusing a disposed one.
                /// </summary>
                void dbgTrace_Disposed(object sender, EventArgs e)
                {
                    this.Trace.Enabled = true;
                    dbgTrace.OnGetTrace = null;
                    dbgTrace.OnTrace = null;
                    dbgTrace = null;

                    if (OnMessageToLog != null)
                    {
                        OnMessageToLog("TRACE Window closed");
                    }
                }

                private void Enter_DFU_Mode_Click(object sender, EventArgs e)
                {
                    string msg = this.DeviceType.ToString() + " not connected";

                    if (DeviceConnected)
                    {
                        // Cleared so that declining the confirmation logs nothing at the end of
                        // the method.
                        msg = "";
                        if (MessageBox.Show("Entering in DFU mode the device cannot be connected\nagain until the DFU application will leave the DFU mode.\n\nAre you sure to enter in DFU mode?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {

                            msg = this.DeviceType.ToString() + " fail to enter in DFU mode";
                            if (sdk2Com.EnterDFUMode() == (uint)INEMO_M1_Errors.INEMO_M1_OK)
                            {
                                // The connect handler is clicked while still connected, so it
                                // disconnects; after entering DFU mode the device cannot be used
                                // over this connection until the firmware tool leaves that mode.
                                this.toolStripBtnConnect.PerformClick();
                                msg = this.DeviceType.ToString() + " is in DFU mode";

                                if (OnMessageToLog != null && msg != "")
                                {
                                    OnMessageToLog(msg);
                                    // Cleared after logging so the shared log call at the end of
                                    // the method does not write the same line twice.
                                    msg = "";
                                }

                                frmUploadFirmware dlgFirmware = new frmUploadFirmware();
                                dlgFirmware.OnMessageToLogSettings = MessageToLogFromSetting;
                                dlgFirmware.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        // Without a connection the user must already have started the board in DFU
                        // mode; the upgrade dialog is shown only after confirming that.
                        if (MessageBox.Show("Be sure that your JALTERIX-MKI121V1 device is in DFU (Device Firmware Upgrade) mode.\nTo start the device in DFU mode you need to plug the device with the SW2 button pressed.\n" +
                                        "\nAre you sure to upgrade the device firmware?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            frmUploadFirmware dlgFirmware = new frmUploadFirmware();
                            dlgFirmware.OnMessageToLogSettings = MessageToLogFromSetting;
                            dlgFirmware.ShowDialog();
                        }
                    }


                    if (OnMessageToLog != null && msg != "")
                    {
                        OnMessageToLog(msg);
                    }
                }

                private void ResetDevice_Click(object sender, EventArgs e)
                {
                    string msg = this.DeviceType.ToString() + " not connected";

                    if (DeviceConnected)
                    {
                        // Declining the reset leaves the message empty, so nothing is logged.
                        msg = "";
                        if (MessageBox.Show("Resetting the device the connection will be lost.\nA re-connection needs to work with the device.\n\nAre you sure to reset device?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            msg = "Fail to reset " + this.DeviceType.ToString();

                            if (sdk2Com.ResetDevice() == (uint)INEMO_M1_Errors.INEMO_M1_OK)
                            {

                                // After a successful reset the connect handler runs the disconnect
                                // path, since the old connection is lost and a new connect is
                                // needed.
                                this.toolStripBtnConnect.PerformClick();
                                msg = this.DeviceType.ToString() + "  Resetted";
                            }
                        }
                    }


                    if (OnMessageToLog != null && msg != "")
                    {
                        OnMessageToLog(msg);
                    }

                }        

                /// <summary>
                /// The menu items only change the combo index;
                /// toolStripCmbMode_SelectedIndexChanged then updates check marks, visible controls
                /// and the settings-change notification.
                /// </summary>
                private void Continous_Click(object sender, EventArgs e)
                {
                    toolStripCmbMode.SelectedIndex = 1;
                }

                private void Samples_Click(object sender, EventArgs e)
                {
                    toolStripCmbMode.SelectedIndex = 0;
                }

                /// <summary>
                /// Any edit of the sample count is reported as a settings change so listeners can
                /// refresh, for example the text from CommSettingsInfo.
                /// </summary>
                private void toolStripTxtSamples_TextChanged(object sender, System.EventArgs e)
                {
                    if (OnCommunicationSettings_Change != null)
                    {
                        OnCommunicationSettings_Change();
                    }
                }

                private void toolStripBtnStop_Click(object sender, System.EventArgs e)
                {
                    // The timer doubles as the running flag, so repeated stop calls, including one
                    // from TimerGetSamples_Tick after a stop, do nothing once acquisition has
                    // stopped.
                    if (TimerGetSamples.Enabled)
                    {
                        sdk2Com.Stop();
                        StartStopEnabler(false);


                        if (OnStop != null)
                        {
                            OnStop();
                        }

                        if (m_Server != null && OnTCPState_Change != null)
                        {
                            // With a demo server present, its reported state goes back from
                            // sending to started.
                            OnTCPState_Change(TCP_State.STARTED, "TCP/IP Demo server started");
                        }


                        if (OnMessageToLog != null)
                        {
                            OnMessageToLog("Stop aquisition");
                        }
                    }
                }

                /// <summary>
                /// Single place that switches between acquiring and idle: it enables or disables
                /// the timer and sets every related toolbar and menu control to the matching state,
                /// so Start and Stop are never both enabled.
                /// </summary>
                private void StartStopEnabler(bool start)
                {
                    TimerGetSamples.Enabled = start;

                    toolStripBtnStart.Enabled = !start;
                    this.Start.Enabled = toolStripBtnStart.Enabled;
                    toolStripBtnStop.Enabled = start;
                    this.Stop.Enabled = toolStripBtnStop.Enabled;

                    toolStripBtnSensorSetting.Enabled = !start;
                    SensorSetting.Enabled = !start;

                    toolStripTxtSamples.Enabled = !start;
                    toolStripCmbMode.Enabled = !start;
                    ResetDevice.Enabled = !start;
                    Enter_DFU_Mode.Enabled = !start;




                    // The progress bar is reset both when starting and when stopping.
                    toolStripProgressBarAcqSample.Value = 0;
                }

                private void toolStripBtnStart_Click(object sender, System.EventArgs e)
                {
                    if (DeviceConnected)
                    {

                        if (OnStart != null)
                        {
                            // OnStart is raised before the timer and the device are started, so
                            // listeners can prepare before any frame arrives.
                            OnStart();
                        }

                        // The start time is stamped only once after Clear; stopping and starting
                        // again keeps the original time until Clear resets it to MinValue.
                        if (StartAcquisition == DateTime.MinValue)
                        {
                            StartAcquisition = DateTime.Now;
                        }

                        toolStripLblNumSamples.Text = "";

                        StartStopEnabler(true);

                        // A count of 0 is passed in continuous mode (index 1); in samples mode
                        // (index 0) the count from the text box is used, for example 1000.
                        int sample = 0;
                        if (toolStripCmbMode.SelectedIndex == 0)
                        {
                            sample = this.NumSamples;
                        }
                        sdk2Com.Start(dlgSensorSetting.OutputMode, dlgSensorSetting.OutputData, this.Sampling, sample);

                        if (m_Server != null && OnTCPState_Change != null)
                        {
                            OnTCPState_Change(TCP_State.SENDING_TO_CLIENTS, "TCP/IP Demo server > sending data to clients");
                        }


                        if (OnMessageToLog != null)
                        {
                            OnMessageToLog("Start aquisition " + this.CommSettingsInfo);
                        }
                    }
                }

                private void toolStripBtnConnect_Click(object sender, System.EventArgs e)
                {
                    string msg = this.DeviceType.ToString() + " Disconnected";

                    // Both flags are cleared on every call and set again from the module list only
                    // after a successful connect.
                    sdk2Com.AHRS_Enabled = false;
                    sdk2Com.Compass_Enabled = false;

                    if (DeviceConnected)
                    {
                        // A running acquisition is stopped first, through the same handler as the
                        // Stop button, before the device is disconnected.
                        if (TimerGetSamples.Enabled)
                        {
                            toolStripBtnStop.PerformClick();
                        }

                        sdk2Com.Disconnect();
                        this.availableModules = INEMO_M1_MODULES.INEMO_M1_MODULES_NONE;
                    }
                    else
                    {
                        // A failed connect only changes the log message; the connected state below
                        // is read back from the device in both branches.
                        if(sdk2Com.Connect(this.ConnectionString) != (uint)INEMO_M1_Errors.INEMO_M1_OK)
                        {
                            msg = this.DeviceType.ToString() + "  not recognized on " + CommunicationPort;
                        }
                    }

                    DeviceConnected = sdk2Com.IsConnected();
                    toolStripBtnConnect.Checked = DeviceConnected;
                    this.Connect.Checked = DeviceConnected;
                    // Communication settings can only be changed while disconnected, so port and
                    // server options take effect on the next connect.
                    this.Settings.Enabled = !this.DeviceConnected;

                    toolStripBtnSensorSetting.Enabled = this.DeviceConnected;
                    this.SensorSetting.Enabled = this.DeviceConnected;

                    if (DeviceConnected)
                    {
                        //available modules
                        this.availableModules = INEMO_M1_MODULES.INEMO_M1_MODULES_NONE;
                        // Modules are queried after each connect and decide whether AHRS and
                        // compass processing are enabled for this device.
                        sdk2Com.GetModules(ref this.availableModules);
                        sdk2Com.AHRS_Enabled = ModuleAHRS;
                        sdk2Com.Compass_Enabled = ModuleCompass;

                        toolStripBtnStart.Enabled = true;
                        toolStripBtnStop.Enabled = false;

                        if(OnMessageToLog != null)
                        {
                            OnMessageToLog(this.DeviceType.ToString() + " Connected @ " + CommunicationPort );
                        }

                        string[] ver = FWOnlyVer;
                        // Assumed good until the check below proves otherwise; any exception
                        // inside the try, including a version part that Convert.ToUInt16 cannot
                        // parse, lands in the catch and marks it bad.
                        dlgSensorSetting.GoodVersion = true;

                        try
                        {
                            if (ver.Length > 1)
                            {
                                // Compares major and minor only; for example firmware "2.1.5"
                                // gives 2001, below 2002 for 2.2, and is rejected, while "2.10"
                                // gives 2010 and passes.
                                if (this.VersionToUint64(Convert.ToUInt16(ver[0]), Convert.ToUInt16(ver[1])) < this.VersionToUint64(2, 2)) //Release 2.2.0
                                {
                                    throw new InvalidExpressionException("Invalid version number");
                                }
                            }
                            else
                            {
                                // Fewer than two version parts, including the empty array from a
                                // failed query, is treated as outdated firmware.
                                throw new InvalidExpressionException("Invalid Number of version digits");
                            }
                        }
                        catch
                        {
                            dlgSensorSetting.GoodVersion = false;
                            MessageBox.Show(this.DeviceType.ToString() + " device firmware not upgraded!" +
                                        "\n\nUpgrade the firmware to the version 2.2.0 or higher to use all application functionalities.",
                                        "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            if (OnMessageToLog != null)
                            {
                                OnMessageToLog(this.DeviceType.ToString() + " device firmware not upgraded!");
                            }
                        }

                        // The version strings are passed to the settings dialog before
                        // LoadDeviceDataSettings is called.
                        dlgSensorSetting.HWVersion = HardwareVersion;
                        dlgSensorSetting.FWVersion = FirmwareVersion;
                        dlgSensorSetting.DevGuid = this.MCUID;
                        dlgSensorSetting.SWVersion = Application.ProductName + " " + Application.ProductVersion;
                        dlgSensorSetting.CtrlVersion = Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        dlgSensorSetting.LoadDeviceDataSettings();

                        if (OnCommunicationSettings_Change != null)
                        {
                            OnCommunicationSettings_Change();
                        }

                        // A server is created on each connect, and only when it is enabled in the
                        // communication settings. If it fails to start, it is dropped, so the state
                        // reported below is NOT_STARTED and no later step treats it as running.
                        if (dlgCom.EnableServer)
                        {
                            m_Server = new TCPServer(dlgCom.IpPort);
                            m_Server.OnMessageToLog += new MessageToLog(TCPMessage);

                            if (m_Server.StartServer())
                            {
                                TimerUpdateTCPLogMessage.Enabled = true;
                                if (OnMessageToLog != null)
                                {
                                    OnMessageToLog("TCP/IP server for demos @ " + m_Server.ServerInfo + " started");
                                }
                            }
                            else
                            {
                                if (OnMessageToLog != null)
                                {
                                    OnMessageToLog("TCP/IP server for demos @ " + m_Server.ServerInfo + " failed to start");
                                }
                                m_Server = null;

                                MessageBox.Show("The demo server failed to start on port " + dlgCom.IpPort + ".\nTry to change the port number on communication settings dialog\nand to connect again to the device."
                                                , "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        this.toolStripBtnStart.Enabled = false;
                        this.toolStripBtnStop.Enabled = false;

                        // The server is stopped and dropped only if it had started; a failed start
                        // already set m_Server to null during connect.
                        if (m_Server != null && m_Server.Started)
                        {
                            m_Server.StopServer();
                            m_Server = null;
                            TimerUpdateTCPLogMessage.Enabled = false;
                            if (OnMessageToLog != null)
                            {
                                OnMessageToLog("TCP/IP server for demos stopped");
                            }
                        }

                        if (OnMessageToLog != null)
                        {
                            OnMessageToLog(msg);
                        }
                    }

                    this.Start.Enabled = toolStripBtnStart.Enabled;
                    this.Stop.Enabled = toolStripBtnStop.Enabled;

                    // The state reported here reflects the server after the whole connect or
                    // disconnect, so a server that failed to start is reported as not started.
                    if (m_Server != null && m_Server.Started)
                    {
                        if (OnTCPState_Change != null)
                        {
                            OnTCPState_Change(TCP_State.STARTED, "TCP/IP Demo server started");
                        }
                    }
                    else
                    {
                        if (OnTCPState_Change != null)
                        {
                            OnTCPState_Change(TCP_State.NOT_STARTED, "TCP/IP Demo server stopped");
                        }
                    }
                }

                /// <summary>
                /// Packs a version into one comparable number as major * 1000 + minor; for example
                /// 2.2 gives 2002. The product is computed as int, which holds the largest ushort
                /// inputs, 65535 * 1000 + 65535.
                /// </summary>
                public UInt64 VersionToUint64(UInt16 major, UInt16 minor)
                {
                    return (UInt64)(major * 1000 + minor);
                }

                private void toolStripCmbMode_SelectedIndexChanged(object sender, EventArgs e)
                {
                    // Index 0 is "Samples" and index 1 is "Continous", in the order the designer
                    // adds them; the menu check marks always mirror the combo.
                    this.Samples.Checked = (toolStripCmbMode.SelectedIndex == 0);
                    this.Continous.Checked = !this.Samples.Checked;

                    // Samples mode shows the count box and a progress bar; continuous mode shows a
                    // running sample counter instead.
                    if (toolStripCmbMode.SelectedIndex == 0)
                    {
                        this.toolStripTxtSamples.Visible = true;
                        this.toolStripProgressBarAcqSample.Visible = true;
                        this.toolStripLblNumSamples.Visible = false;
                    }
                    else
                    {
                        this.toolStripTxtSamples.Visible = false;
                        this.toolStripProgressBarAcqSample.Visible = false;
                        this.toolStripLblNumSamples.Visible = true;
                    }

                    if (OnCommunicationSettings_Change != null)
                    {
                        OnCommunicationSettings_Change();
                    }
                }

                /// <summary>
                /// Summary of port, rate and mode for logs and listeners; for example 1000 samples
                /// at 50 Hz in samples mode add " [1000]" and ", Duration: 20 (s)".
                /// </summary>
                public override string CommSettingsInfo
                {
                    get
                    {
                        string commInfo = "Port: " + CommunicationPort;
                        commInfo += ", Sampling: " + this.AcquisitionFrequency.ToString("0.##") + " (Hz)";
                        commInfo += ", Acquistion Mode: " + this.toolStripCmbMode.Text;

                        if (toolStripCmbMode.SelectedIndex == 0)
                        {
                            commInfo += " [" + this.NumSamples.ToString() + "]";

                            // The duration is added only when the box has text, even though
                            // NumSamples would fall back to its minimum when it is empty.
                            if (toolStripTxtSamples.Text.Length > 0)
                            {
                                commInfo += ", Duration: " + (this.NumSamples / this.AcquisitionFrequency).ToString("0.###") + " (s)";
                            }
                        }

                        if (this.IsModeAHRSEnabled)
                        {
                            commInfo += " - AHRS [Enabled]";
                        }

                        return commInfo;
                    }
                }

                private void Settings_Click(object sender, EventArgs e)
                {
                    // The dialog is shown modally and a settings change is reported however it is
                    // closed.
                    this.dlgCom.ShowDialog();

                    if (OnCommunicationSettings_Change != null)
                    {
                        OnCommunicationSettings_Change();
                    }
                }

            #endregion

            #region Private Method

                /// <summary>
                /// In samples mode the bar shows percent done, for example 250 of 1000 samples
                /// gives 25; in continuous mode the label shows the raw count. Any exception while
                /// updating the toolbar is caught and ignored.
                /// </summary>
                private void UpdateInfoToolbar(UInt32 SampleCount)
                {
                    try
                    {
                        if (toolStripCmbMode.SelectedIndex == 0)
                        {
                            if (SampleCount > 0)
                            {
                                toolStripProgressBarAcqSample.Value = (int)((SampleCount / (double)this.NumSamples) * 100.0);
                            }
                        }
                        else
                        {
                            toolStripLblNumSamples.Text = SampleCount.ToString();
                        }
                    }
                    catch
                    {}
                }

                /// <summary>
                /// Copies a structure into a byte array through unmanaged memory: its marshalled
                /// size is allocated, the structure is written there, the bytes are copied out and
                /// the memory is released.
                /// </summary>
                private static Byte[] StructureToByteArray(object obj)
                {
                    Int32 len = Marshal.SizeOf(obj);
                    Byte[] arr = new Byte[len];
                    IntPtr ptr = Marshal.AllocHGlobal(len);
                    Marshal.StructureToPtr(obj, ptr, true);
                    Marshal.Copy(ptr, arr, 0, len);
                    Marshal.FreeHGlobal(ptr);

                    return arr;
                }

            #endregion

            /// <summary>
            /// Each tick pulls frames until GetSample no longer returns OK, so frames that pile up
            /// between 30 ms ticks are all processed in one pass.
            /// </summary>
            private void TimerGetSamples_Tick(object sender, EventArgs e)
            {
                bool stop = false;

                if (DeviceConnected)
                {
                    while (sdk2Com.GetSample(ref DeviceData) == (uint)INEMO_M1_Errors.INEMO_M1_OK)
                    {
                        // FrameIndex counts from zero, so adding one gives the number of frames
                        // received, for example index 999 is the 1000th frame.
                        UpdateInfoToolbar(DeviceData.FrameIndex + 1);

                        if (OnDataReceived != null)
                        {
                            // A listener that returns false asks for acquisition to stop; with no
                            // listener attached, stop stays false.
                            stop = !OnDataReceived(DeviceData);
                        }

                        if (m_Server != null)
                        {
                            m_Server.SendDataToAllClients(StructureToByteArray(DeviceData));
                        }

                        // Stops when a listener asked for it or, in samples mode, when the
                        // requested count is reached; for example with 1000 samples, frame index
                        // 999 triggers the stop.
                        if (stop || ((toolStripCmbMode.SelectedIndex == 0) && (DeviceData.FrameIndex + 1) >= this.NumSamples))
                        {
                            toolStripBtnStop.PerformClick();
                        }
                    }
                }
            }

            private void TimerUpdateTCPLogMessage_Tick(object sender, EventArgs e)
            {
                lock (TCPMessages)
                {
                    // Runs every 500 ms while the demo server is up; empty entries are skipped and
                    // the list is cleared afterwards even when no log handler is attached, so
                    // queued lines never build up.
                    for (int i = 0; i < TCPMessages.Count; i++)
                    {
                        if (TCPMessages[i] != "" && OnMessageToLog != null )
                        {
                            OnMessageToLog(TCPMessages[i]);
                        }
                    }

                    TCPMessages.Clear();
                }
            }
    }
}
