/*
 * Each test builds a host form and places the control's toolbar and menu items on it. A temporary
 * plug file describes the attached boards, and the KS_USB_PLUG_FILE environment variable names it.
 * The control's log, frame and TCP state callbacks fill lists that the asserts read. Items are
 * clicked by name. Dialogs those clicks open are answered in order by the handlers given to
 * Modals, and PumpUntil keeps messages flowing while acquisition, plug polling or the demo server
 * work in the background. TearDown disconnects a connected board and releases the form, the
 * control and the plug file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ControlLibrary;
using ControlLibrary.MKI121V1;
using KS;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// The control's features, driven through its toolbar and menu as the example host joins them, on
    /// a plug file that each test writes.
    /// </summary>
    [TestFixture]
    public class ControlTests
    {
        /// <summary>
        /// This is one plug line with space-separated fields. The firmware version is filled in at
        /// {0}, and AHRS,COMPASS,TRACE is the module list. Tests change the version, shorten the
        /// module list, or replace 600D with DF11 to steer what the control finds.
        /// </summary>
        private const string Board = "COM3 0483 600D {0} AHRS,COMPASS,TRACE JALTERIX-MKI121V1 Virtual COM Port";
        private string plug;
        private Form host;
        private MenuStrip menu;
        private CommunicationControl cc;
        private List<string> log;
        private List<INEMO_M1_FrameData> frames;
        private List<TCP_State> states;

        [SetUp]
        public void SetUp()
        {
            // The plug file is unique to each test and written before the control is created. The
            // environment variable is then set to its path.
            plug = Path.GetTempFileName();
            File.WriteAllText(plug, string.Format(Board, "2.2.0") + Environment.NewLine);
            Environment.SetEnvironmentVariable("KS_USB_PLUG_FILE", plug);

            host = new Form();
            menu = new MenuStrip();
            host.Controls.Add(menu);
            cc = new CommunicationControl();
            cc.CommunicationPort = "COM3";
            log = new List<string>();
            frames = new List<INEMO_M1_FrameData>();
            states = new List<TCP_State>();
            // OnDataReceived returns true to keep acquiring.
            // ContinuousModeStopsWhenHostReturnsFalse replaces it to show that returning false
            // ends acquisition.
            cc.OnMessageToLog = log.Add;
            cc.OnTCPState_Change = (s, m) => states.Add(s);
            cc.OnDataReceived = f => { frames.Add((INEMO_M1_FrameData)f); return true; };
            // LocalMenuBarTool is copied into an array because AddRange takes one. The toolbar is
            // added to the form as a control.
            ToolStripItem[] items = new ToolStripItem[cc.LocalMenuBarTool.Count];
            cc.LocalMenuBarTool.CopyTo(items, 0);
            menu.Items.AddRange(items);
            host.Controls.Add(cc.LocalToolBar);
            host.Show();
        }

        [TearDown]
        public void TearDown()
        {
            // The same Connect item disconnects a connected board. It runs under Modals so any
            // dialog the disconnect raises gets answered.
            using (new Modals())
            {
                if (cc.DeviceConnected)
                {
                    Click("Connect");
                }
                host.Close();
                cc.Dispose();
                File.Delete(plug);
            }
        }

        private ToolStripItem Item(string name)
        {
            // The toolbar is searched before the menu, and the first item with a matching Name
            // wins. If nothing matches the result is null, so Click fails on a misspelled name.
            return Item(cc.LocalToolBar.Items, name) ?? Item(menu.Items, name);
        }

        private static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                // Only menu items are searched recursively through their drop-down items. The
                // search is depth-first, so a nested match beats a later top-level one.
                ToolStripItem found = item.Name == name ? item : item is ToolStripMenuItem ? Item(((ToolStripMenuItem)item).DropDownItems, name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void Click(string name)
        {
            Item(name).PerformClick();
        }

        private void Connect()
        {
            Click("toolStripBtnConnect");
            // The message is the whole log joined by bars, so a failed connect shows what the
            // control reported.
            Assert.IsTrue(cc.DeviceConnected, string.Join("|", log));
        }

        /// <summary>
        /// The value must fit the control found: bool for a CheckBox, int for a NumericUpDown, or a
        /// string. A null button leaves the dialog open, so Both can chain several Sets, and the
        /// last one presses the button.
        /// </summary>
        private static Action<Form> Set(string name, object value, string button = "OK")
        {
            return f =>
            {
                Control c = Modals.Find<Control>(f, name);
                if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
                else if (c is ComboBox) ((ComboBox)c).SelectedItem = value;
                else if (c is NumericUpDown) ((NumericUpDown)c).Value = (int)value;
                else c.Text = (string)value;
                if (button != null) Modals.Click(button)(f);
            };
        }

        private static Action<Form> Both(Action<Form> a, Action<Form> b)
        {
            return f => { a(f); b(f); };
        }

        private void PumpUntil(Func<bool> done)
        {
            // The loop runs at most 300 rounds of 20 ms, about six seconds, and returns quietly on
            // timeout. The assert that follows then reports the failure.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Modals.Pump(20);
            }
        }

        private string Last
        {
            get
            {
                // This throws if nothing has been logged yet.
                return log[log.Count - 1];
            }
        }

        [Test]
        public void ConnectDisconnectAndUnknownPort()
        {
            Connect();
            Assert.Contains("JALTERIX_MKI121V1 Connected @ COM3", log);
            // While connected, Start is enabled and Settings is not, so communication settings can
            // only change while disconnected.
            Assert.IsTrue(Item("Start").Enabled && !Item("Settings").Enabled);

            Click("Connect");
            Assert.IsFalse(cc.DeviceConnected);
            Assert.AreEqual("JALTERIX_MKI121V1 Disconnected", Last);

            // COM9 appears in no plug line, so the connect attempt only logs that the device was
            // not recognized.
            cc.CommunicationPort = "COM9";
            Click("toolStripBtnConnect");
            Assert.IsFalse(cc.DeviceConnected);
            Assert.AreEqual("JALTERIX_MKI121V1  not recognized on COM9", Last);
        }

        /// <summary>
        /// The warning is expected for 2.1.9 and for V2, but not for 2.10.0. So versions must
        /// compare part by part as numbers, where 10 &gt; 2, and a version that cannot be read
        /// counts as old.
        /// </summary>
        [TestCase("2.1.9", true)]
        [TestCase("2.10.0", false)]
        [TestCase("V2", true)]
        public void FirmwareOlderThan22Warns(string version, bool warned)
        {
            File.WriteAllText(plug, string.Format(Board, version));
            using (Modals m = new Modals())
            {
                Connect();
                // The wait covers the warning dialog only when one is expected. Otherwise it ends
                // at once, and Seen must stay empty.
                PumpUntil(() => !warned || m.Seen.Count > 0);
                Assert.AreEqual(warned, log.Contains("JALTERIX_MKI121V1 device firmware not upgraded!"));
                Assert.AreEqual(warned ? 1 : 0, m.Seen.Count);
            }
        }

        [Test]
        public void CommunicationSettingsOkKeepsCancelRestores()
        {
            // The first Settings dialog enables the server, sets port 5123 and presses OK. The
            // second clears the box, sets 6000 and presses Cancel. The results show that OK keeps
            // its changes and Cancel discards them.
            using (new Modals(Both(Set("checkBoxEnableServer", true, null), Set("numericUpDownPort", 5123)),
                              Both(Set("checkBoxEnableServer", false, null), Set("numericUpDownPort", 6000, "Cancel"))))
            {
                Click("Settings");
                Click("Settings");
            }
            Assert.IsTrue(cc.TCPIPEnabled);
            Assert.AreEqual(5123, cc.IpPort);
        }

        [Test]
        public void SensorSettingsShowDeviceDataAndTakeChoices()
        {
            string shown = null;
            Connect();
            // The handler first reads the firmware label, then ticks pressure and AHRS and picks
            // 100 before OK. Pressure adds Barometer to the sensors, and AHRS adds Quaternion and
            // Angle.
            using (new Modals(Both(f => shown = Modals.Find<Label>(f, "labelFWVersion").Text,
                              Both(Set("checkBoxPress", true, null), Both(Set("checkBoxAHRS", true, null), Set("comboBoxFrequency", "100"))))))
            {
                Click("toolStripBtnSensorSetting");
            }
            Assert.AreEqual("Firmware :V2.2.0 - AHRS library 1.0", shown);
            Assert.AreEqual(100.0, cc.Frequency);
            Assert.IsTrue(cc.IsModeAHRSEnabled);
            Assert.AreEqual(DeviceSensorDataAvailable.Accelerometer | DeviceSensorDataAvailable.Gyroscope | DeviceSensorDataAvailable.Magnetometer |
                            DeviceSensorDataAvailable.Barometer | DeviceSensorDataAvailable.Quaternion | DeviceSensorDataAvailable.Angle, cc.DeviceSensors);
            StringAssert.StartsWith("Sensor settings: outputs", Last);
        }

        [Test]
        public void AhrsAndCompassOfferedOnlyWithModuleAndGoodFirmware()
        {
            // The module list is reduced to COMPASS. The flags start opposite to the expected
            // result, so the asserts fail if the handler never runs.
            File.WriteAllText(plug, string.Format(Board, "2.2.0").Replace("AHRS,COMPASS,TRACE", "COMPASS"));
            bool ahrs = true, compass = false;
            Connect();
            using (new Modals(f => { ahrs = Modals.Find<CheckBox>(f, "checkBoxAHRS").Enabled; compass = Modals.Find<CheckBox>(f, "checkBoxCompass").Enabled; f.Close(); }))
            {
                // This click uses the item named SensorSetting rather than the toolbar button used
                // in the previous test.
                Click("SensorSetting");
            }
            Assert.IsFalse(ahrs);
            Assert.IsTrue(compass);
        }

        [Test]
        public void AcquisitionModeAndSampleBox()
        {
            Click("Samples");
            Assert.IsTrue(((ToolStripMenuItem)Item("Samples")).Checked);
            Assert.AreEqual(0, ((ToolStripComboBox)Item("toolStripCmbMode")).SelectedIndex);
            // By default 1000 samples at 50 Hz take 1000 / 50 = 20 seconds.
            StringAssert.EndsWith("Samples [1000], Duration: 20 (s)", cc.CommSettingsInfo);

            ToolStripSCTexBox box = (ToolStripSCTexBox)Item("toolStripTxtSamples");
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
            // OnKeyPress is protected, so it is called through reflection. A letter should come
            // back Handled, which rejects it, and a digit should not.
            MethodInfo keyPress = typeof(ToolStripSCTexBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            keyPress.Invoke(box, new object[] { letter });
            keyPress.Invoke(box, new object[] { digit });
            Assert.IsTrue(letter.Handled && !digit.Handled);

            // Text is clamped between 1 and 65535: 70000 becomes 65535 and 0 becomes 1. Empty text
            // stays empty, and the info keeps the last count, 1.
            box.Text = "70000";
            Assert.AreEqual("65535", box.Text);
            box.Text = "0";
            Assert.AreEqual("1", box.Text);
            box.Text = "";
            Assert.AreEqual("", box.Text);
            StringAssert.EndsWith("Samples [1]", cc.CommSettingsInfo);

            // Continous is the item name exactly as the control spells it.
            Click("Continous");
            Assert.AreEqual(1, ((ToolStripComboBox)Item("toolStripCmbMode")).SelectedIndex);
        }

        [Test]
        public void SampleModeStopsAfterNSamples()
        {
            int started = 0, stopped = 0;
            cc.OnStart = () => started++;
            cc.OnStop = () => stopped++;
            Connect();
            Click("Samples");
            Item("toolStripTxtSamples").Text = "5";
            Click("Start");
            Assert.IsTrue(cc.AcquisitionStarted);
            PumpUntil(() => !cc.AcquisitionStarted);

            // Frame indexes start at 0 for each acquisition. Pressure stays zero because the
            // barometer is not among the default outputs.
            Assert.AreEqual(new uint[] { 0, 1, 2, 3, 4 }, frames.ConvertAll(f => f.FrameIndex).ToArray());
            Assert.AreNotEqual(0f, frames[4].AccZ);
            Assert.AreEqual(0f, frames[4].Pressure);
            // OnStart and OnStop each fire once. The stop after five samples comes from the
            // control, not from a click.
            Assert.AreEqual(new[] { 1, 1 }, new[] { started, stopped });
            Assert.AreEqual("Stop aquisition", Last);
        }

        [Test]
        public void ContinuousModeStopsWhenHostReturnsFalse()
        {
            cc.OnDataReceived = f => { frames.Add((INEMO_M1_FrameData)f); return frames.Count < 3; };
            Connect();
            Click("toolStripBtnStart");
            PumpUntil(() => !cc.AcquisitionStarted);
            // The extra pump gives time for any frame that might still arrive after the stop, so
            // the count of 3 proves delivery ended.
            Modals.Pump(100);
            Assert.AreEqual(3, frames.Count);
            Assert.IsTrue(Item("toolStripBtnStart").Enabled && !Item("Stop").Enabled);
        }

        private int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // control can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void EnableServer(int port)
        {
            using (new Modals(Both(Set("checkBoxEnableServer", true, null), Set("numericUpDownPort", port))))
            {
                Click("Settings");
            }
        }

        [Test]
        public void DemoServerStreamsFramesToClients()
        {
            int port = FreePort();
            EnableServer(port);
            Connect();
            // The server starts when the board connects, not when it is enabled in Settings.
            StringAssert.EndsWith(":" + port + " started", Last);

            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                // The test waits until the control has logged the client before starting, so the
                // client receives frames.
                PumpUntil(() => log.Exists(s => s.StartsWith("TCP/IP client connected")));
                Click("Start");
                PumpUntil(() => frames.Count >= 3);
                Click("Stop");

                // Each frame arrives as the raw bytes of the frame structure. The loop repeats
                // Read because one read may return fewer bytes than two frames. The asserts expect
                // the index in the first four bytes and AccZ at byte 12.
                int size = Marshal.SizeOf(typeof(INEMO_M1_FrameData));
                byte[] data = new byte[size * 2];
                // With a receive timeout, a stalled read throws after 2000 ms instead of hanging
                // the test.
                client.ReceiveTimeout = 2000;
                int read = 0;
                while (read < data.Length)
                {
                    read += client.GetStream().Read(data, read, data.Length - read);
                }
                Assert.AreEqual(0u, BitConverter.ToUInt32(data, 0));
                Assert.AreEqual(1u, BitConverter.ToUInt32(data, size));
                Assert.AreEqual(frames[1].AccZ, BitConverter.ToSingle(data, size + 12));
            }

            Click("Connect");
            Assert.IsTrue(log.Exists(s => s.StartsWith("TCP/IP client connected: 127.0.0.1")));
            Assert.Contains("TCP/IP server for demos stopped", log);
            // The expected order is: the server starts on connect, sends while the client is
            // present, returns to started, and stops on disconnect.
            Assert.AreEqual(new[] { TCP_State.STARTED, TCP_State.SENDING_TO_CLIENTS, TCP_State.STARTED, TCP_State.NOT_STARTED }, states.ToArray());
        }

        [Test]
        public void DemoServerOnBusyPortReportsNotStarted()
        {
            // Holding this port on all addresses makes the control's server fail to bind. One
            // dialog is expected, and afterwards Start and Stop must add no state.
            TcpListener busy = new TcpListener(IPAddress.Any, 0);
            busy.Start();
            try
            {
                EnableServer(((IPEndPoint)busy.LocalEndpoint).Port);
                using (Modals m = new Modals())
                {
                    Connect();
                    StringAssert.EndsWith(" failed to start", Last);
                    Assert.AreEqual(1, m.Seen.Count);
                }
                Click("Start");
                Click("Stop");
                Assert.AreEqual(new[] { TCP_State.NOT_STARTED }, states.ToArray());
            }
            finally
            {
                busy.Stop();
            }
        }

        [Test]
        public void IdentifyNeedsConnectedBoard()
        {
            // Identify without a board only logs, and opens no dialog.
            Click("Identify");
            Assert.AreEqual("JALTERIX_MKI121V1 not connected", Last);
            Connect();
            Click("Identify");
            Assert.AreEqual("JALTERIX_MKI121V1 device identified successfully", Last);
        }

        [Test]
        public void OneTraceWindowShowsBoardTrace()
        {
            Connect();
            // Trace is disabled while its window is open, so only one trace window can exist. It
            // is enabled again when the window closes.
            Click("Trace");
            Assert.IsFalse(Item("Trace").Enabled);
            Click("Identify");
            Form trace = null;
            // The trace window is not a dialog answered by Modals, so it is found among the open
            // forms.
            foreach (Form f in Application.OpenForms)
            {
                if (f is DebugTrace) trace = f;
            }
            TextBox text = Modals.Find<TextBox>(trace, "textBoxTrace");
            // Trace text arrives in the background, so the test waits for the IDENTIFY line before
            // reading the text.
            PumpUntil(() => text.Text.Contains("IDENTIFY"));
            StringAssert.Contains("TRACE ON", text.Text);
            StringAssert.Contains("IDENTIFY", text.Text);

            trace.Close();
            Modals.Pump(50);
            Assert.IsTrue(Item("Trace").Enabled);
            Assert.AreEqual("TRACE Window closed", Last);
        }

        private string Dfu
        {
            get
            {
                // The path goes three levels up from the test binaries' directory into the example
                // folder.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../example/firmware_2.3.0.dfu");
            }
        }

        [Test]
        public void FirmwareUpgradeFromConnectedBoard()
        {
            Connect();
            // The first dialog is confirmed with Yes. In the second, the DFU file is entered,
            // Upgrade is pressed and then Close.
            using (new Modals(Modals.Click("Yes"), Both(Set("textBoxFile", Dfu, "Upgrade"), Modals.Click("Close"))))
            {
                Click("Enter_DFU_Mode");
            }
            Assert.IsFalse(cc.DeviceConnected);
            // GetRange starts at 1 to skip the connect message logged at index 0.
            Assert.AreEqual(new[] { "JALTERIX_MKI121V1 Disconnected", "JALTERIX_MKI121V1 is in DFU mode", "Firmware upgrade started with firmware_2.3.0.dfu", "Firmware upgraded to version 2.3.0" },
                            log.GetRange(1, 4).ToArray());
            Connect();
            StringAssert.StartsWith("Firmware :V2.3.0", cc.FirmwareVersion);
        }

        [Test]
        public void FirmwareUpgradeErrors()
        {
            string bad = Path.GetTempFileName();
            File.WriteAllBytes(bad, new byte[64]);
            // The handlers answer two Enter_DFU_Mode clicks in order. The first upgrade is tried
            // with an empty path and then with the real file, but no board is in DFU mode. The
            // second uses a 64-byte file that is not a DFU file, after the plug line is switched
            // to DF11.
            using (new Modals(Modals.Click("Yes"), Both(Set("textBoxFile", "", "Upgrade"), Both(Set("textBoxFile", Dfu, "Upgrade"), Modals.Click("Close"))),
                              Modals.Click("Yes"), Both(Set("textBoxFile", bad, "Upgrade"), Modals.Click("Close"))))
            {
                Click("Enter_DFU_Mode");
                File.WriteAllText(plug, string.Format(Board, "2.2.0").Replace("600D", "DF11"));
                Click("Enter_DFU_Mode");
            }
            File.Delete(bad);
            Assert.AreEqual(new[] { "Firmware upgrade: no DFU file chosen", "Firmware upgrade started with firmware_2.3.0.dfu", "Firmware upgrade failed: no device in DFU mode", "JALTERIX_MKI121V1 not connected",
                                    "Firmware upgrade started with " + Path.GetFileName(bad), "Firmware upgrade failed: " + Path.GetFileName(bad) + " is not a DFU file", "JALTERIX_MKI121V1 not connected" }, log.ToArray());
        }

        [Test]
        public void ResetDisconnectsBoard()
        {
            // Reset without a connected board only logs and asks nothing.
            Click("ResetDevice");
            Assert.AreEqual("JALTERIX_MKI121V1 not connected", Last);
            Connect();
            using (new Modals(Modals.Click("Yes")))
            {
                Click("ResetDevice");
            }
            Assert.IsFalse(cc.DeviceConnected);
            Assert.AreEqual("JALTERIX_MKI121V1  Resetted", Last);
        }

        [Test]
        public void PlugEventsLogAndUnplugDisconnects()
        {
            // One appended line is a DFU device and one is a second board. Only the second board
            // is logged as plugged.
            File.AppendAllText(plug, "COM4 0483 DF11 2.2.0 NONE DFU device\nCOM5 0483 600D 2.2.0 AHRS Second board\n");
            PumpUntil(() => log.Count > 0);
            Assert.AreEqual(new[] { "Device plugged Second board" }, log.ToArray());

            Connect();
            // Emptying the plug file unplugs the connected board. The control notices this on its
            // own and disconnects.
            File.WriteAllText(plug, "");
            PumpUntil(() => !cc.DeviceConnected);
            Assert.AreEqual("JALTERIX_MKI121V1 Disconnected", Last);
        }

        [Test]
        public void HostQueries()
        {
            // Before connecting, DeviceSensors reports All. After connecting, it reports the
            // board's three default sensors.
            Assert.AreEqual(DeviceSensorDataAvailable.All, cc.DeviceSensors);
            Connect();
            Assert.AreEqual(DeviceManaged.JALTERIX_MKI121V1, cc.DeviceType);
            Assert.AreEqual("INEMO-M1", cc.DeviceNickName);
            Assert.AreEqual("Firmware :V2.2.0 - AHRS library 1.0", cc.FirmwareVersion);
            Assert.AreEqual("Hardware :MKI121V1 rev. 1", cc.HardwareVersion);
            StringAssert.StartsWith("MCU ID :{", cc.MCUID);
            Assert.AreEqual(DeviceSensorDataAvailable.Accelerometer | DeviceSensorDataAvailable.Gyroscope | DeviceSensorDataAvailable.Magnetometer, cc.DeviceSensors);
            Assert.AreEqual(50.0, cc.Frequency);
            Assert.IsTrue(cc.UnitsVisible);
            Assert.IsFalse(cc.IsModeAHRSEnabled || cc.TCPIPEnabled);
            Assert.AreEqual(9000, cc.IpPort);
            Assert.AreEqual("Port: COM3, Sampling: 50 (Hz), Acquistion Mode: Continous", cc.CommSettingsInfo);

            Click("Start");
            PumpUntil(() => frames.Count > 0);
            Click("Stop");
            Assert.AreNotEqual(DateTime.MinValue, cc.StartAcquisition);
            // Clear resets the acquisition start time to MinValue and empties the sample counter
            // label.
            cc.Clear();
            Assert.AreEqual(DateTime.MinValue, cc.StartAcquisition);
            Assert.AreEqual("", Item("toolStripLblNumSamples").Text);
        }
    }
}
