/*
 * Defines what a host program and a device component share: which device is managed, a bit set of
 * the sensor data a device can deliver, the states the TCP demo server reports, and the callback
 * signatures. CommunicationBase, a Component, holds those callbacks as public delegate fields that
 * the host assigns. It also has state properties that only a derived device class may set, and it
 * leaves every device-specific fact abstract for that class to supply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlLibrary
{
    public enum DeviceManaged
    {
        JALTERIX_MKI121V1
    }

    /// <summary>
    /// Each value is its own power of two, so values combine with | and are tested with &amp;;
    /// Accelerometer | Quaternion is 33.
    /// </summary>
    [Flags]
    public enum DeviceSensorDataAvailable
    {
        None = 0,
        Accelerometer = 1,
        Gyroscope = 2,
        Magnetometer = 4,
        Barometer = 8,
        Temperature = 16,
        Quaternion = 32,
        Angle = 64,
        Heading = 128,
        /// <summary>
        /// Every bit from 1 to 128 is set, so All is 255.
        /// </summary>
        All = Accelerometer | Gyroscope | Magnetometer | Barometer | Temperature | Quaternion | Angle | Heading
    }

    public enum TCP_State
    {
        STARTED,
        NOT_STARTED,
        SENDING_TO_CLIENTS
    }

    public delegate void MessageToLog(string message);
    public delegate void CommunicationSettings_Change();
    public delegate void TCPState_Change(TCP_State state, string message);
    /// <summary>
    /// Receives each frame; returning false asks the device to stop acquisition.
    /// </summary>
    public delegate bool DataReceived(object frame);
    public delegate void AcquisitionStart();
    public delegate void AcquisitionStop();

    /// <summary>
    /// What a host program sees of a device's communication component.
    /// </summary>
    public abstract class CommunicationBase : Component
    {
        /// <summary>
        /// These are plain delegate fields rather than events, so assigning with = replaces any
        /// handler already set, and each field is null until the host assigns one.
        /// </summary>
        public MessageToLog OnMessageToLog;
        public CommunicationSettings_Change OnCommunicationSettings_Change;
        public TCPState_Change OnTCPState_Change;
        /// <summary>
        /// If several handlers are combined here, invoking the field returns only the last
        /// handler's result.
        /// </summary>
        public DataReceived OnDataReceived;
        public AcquisitionStart OnStart;
        public AcquisitionStop OnStop;

        #region Properties

            public bool DeviceConnected { get; protected set; }

            /// <summary>
            /// The port the board is plugged on, set by the host.
            /// </summary>
            public string CommunicationPort { get; set; }

            /// <summary>
            /// What the device's Connect is handed for the CommunicationPort.
            /// </summary>
            public string ConnectionString
            {
                get
                {
                    return CommunicationPort;
                }
            }

            public DateTime StartAcquisition { get; set; }

            public bool AcquisitionStarted { get; protected set; }

        #endregion

        #region Device

            public abstract DeviceManaged DeviceType { get; }
            public abstract string DeviceNickName { get; }
            public abstract bool IsModeAHRSEnabled { get; }
            public abstract bool UnitsVisible { get; }
            public abstract double Frequency { get; }
            public abstract DeviceSensorDataAvailable DeviceSensors { get; }
            public abstract ushort IpPort { get; }
            public abstract bool TCPIPEnabled { get; }
            public abstract ToolStrip LocalToolBar { get; }
            public abstract ToolStripItemCollection LocalMenuBarTool { get; }
            public abstract string MCUID { get; }
            public abstract string FirmwareVersion { get; }
            public abstract string HardwareVersion { get; }
            public abstract string CommSettingsInfo { get; }
            public abstract void Clear();

        #endregion
    }
}
