/*
 * Holds the board's sensor settings (output data bits, output mode bits, sampling frequency and
 * raw-data flag) and lets the user edit them in a modal dialog. ShowSettingDialog copies the
 * stored values into the controls and shows the form. Only on OK does it rebuild the stored values
 * from the controls and log them through OnMessageToLogSettings. The host fills the version
 * strings and calls LoadDeviceDataSettings to show them, and sets GoodVersion to gate the AHRS and
 * compass choices.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KS;

namespace ControlLibrary.MKI121V1
{
    /// <summary>
    /// Sensor settings of the board: outputs, AHRS and compass modes, frequency and raw data,
    /// with the device data handed in at connect. The values are those last accepted with OK.
    /// </summary>
    public partial class frmSensorSettings : Form
    {
        public MessageToLog OnMessageToLogSettings;

        /// <summary>
        /// Defaults until the first OK: accelerometer, gyroscope and magnetometer outputs, plain
        /// sensor mode, 50 Hz, raw data off.
        /// </summary>
        private INEMO_M1_OUTPUT_DATA outputData = INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_ACC | INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_GYRO | INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_MAG;
        private INEMO_M1_OUTPUT_MODE outputMode = INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_SENSORS;
        private float frequency = 50;
        private bool rawData = false;

        public frmSensorSettings(INEMO_M1_Device device)
        {
            InitializeComponent();
            // AHRS and compass stay offered until the host sets this to false.
            GoodVersion = true;
        }

        #region Properties

            public INEMO_M1_OUTPUT_DATA OutputData
            {
                get
                {
                    return outputData;
                }
            }

            public INEMO_M1_OUTPUT_MODE OutputMode
            {
                get
                {
                    return outputMode;
                }
            }

            /// <summary>
            /// Sampling frequency in Hz.
            /// </summary>
            public float Frequency
            {
                get
                {
                    return frequency;
                }
            }

            public bool RawData
            {
                get
                {
                    return rawData;
                }
            }

            /// <summary>
            /// False for firmware older than 2.2, which offers no AHRS or compass mode.
            /// </summary>
            public bool GoodVersion { get; set; }

            public string HWVersion { get; set; }
            public string FWVersion { get; set; }
            public string DevGuid { get; set; }
            public string SWVersion { get; set; }
            public string CtrlVersion { get; set; }

        #endregion

        /// <summary>
        /// Copies the five strings into their labels once; setting the properties later changes
        /// nothing on screen until this runs again.
        /// </summary>
        public void LoadDeviceDataSettings()
        {
            labelHWVersion.Text = HWVersion;
            labelFWVersion.Text = FWVersion;
            labelDevGuid.Text = DevGuid;
            labelSWVersion.Text = SWVersion;
            labelCtrlVersion.Text = CtrlVersion;
        }

        /// <summary>
        /// Shows the settings modally; AHRS and compass are offered only where the board has the
        /// module and its firmware is good. OK keeps the choices, anything else the earlier ones.
        /// </summary>
        public DialogResult ShowSettingDialog(bool ahrs, bool compass)
        {
            checkBoxAcc.Checked = (outputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_ACC) != 0;
            checkBoxGyro.Checked = (outputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_GYRO) != 0;
            checkBoxMag.Checked = (outputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_MAG) != 0;
            checkBoxPress.Checked = (outputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_PRESS) != 0;
            checkBoxTemp.Checked = (outputData & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_TEMP) != 0;
            checkBoxAHRS.Enabled = ahrs && GoodVersion;
            // A disabled box always shows unchecked, so OK then clears that mode bit: with ahrs
            // false, a stored AHRS mode is dropped on the next OK.
            checkBoxAHRS.Checked = checkBoxAHRS.Enabled && (outputMode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS) != 0;
            checkBoxCompass.Enabled = compass && GoodVersion;
            checkBoxCompass.Checked = checkBoxCompass.Enabled && (outputMode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_COMPASS) != 0;
            // The invariant culture keeps the text equal to the list items: 50 gives "50", which
            // selects that entry.
            comboBoxFrequency.SelectedItem = frequency.ToString(CultureInfo.InvariantCulture);
            checkBoxRawData.Checked = rawData;

            // Blocks until the form closes; the stored values change only below, on OK.
            DialogResult result = this.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Both sets are rebuilt from nothing, so a box left unchecked clears its bit; the
                // literal 0 converts to either enum.
                outputData = INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_NONE;
                outputData |= checkBoxAcc.Checked ? INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_ACC : 0;
                outputData |= checkBoxGyro.Checked ? INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_GYRO : 0;
                outputData |= checkBoxMag.Checked ? INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_MAG : 0;
                outputData |= checkBoxPress.Checked ? INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_PRESS : 0;
                outputData |= checkBoxTemp.Checked ? INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_TEMP : 0;
                outputMode = INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_SENSORS;
                outputMode |= checkBoxAHRS.Checked ? INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS : 0;
                outputMode |= checkBoxCompass.Checked ? INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_COMPASS : 0;
                // Parsed with the invariant culture to match how the items were written, so "25"
                // becomes 25 whatever the user's locale.
                frequency = float.Parse(comboBoxFrequency.Text, CultureInfo.InvariantCulture);
                rawData = checkBoxRawData.Checked;

                if (OnMessageToLogSettings != null)
                {
                    // Logged only after an accepted change, never on cancel.
                    OnMessageToLogSettings("Sensor settings: outputs [" + outputData + "], mode [" + outputMode + "], " +
                                           frequency.ToString(CultureInfo.InvariantCulture) + " Hz, raw data " + (rawData ? "on" : "off"));
                }
            }
            return result;
        }
    }
}
