// Stand-in for the INEMO-M1 board and its SDK. The board is a line of the plug file (see
// UsbPlugFile.cs); its frames are plain generated sensor values, due at the frequency chosen at
// Start as time passes.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace KS
{
    public enum INEMO_M1_Errors : uint
    {
        INEMO_M1_OK = 0,
        INEMO_M1_ERROR_NOT_CONNECTED,
        INEMO_M1_ERROR_DEVICE_NOT_FOUND,
        INEMO_M1_ERROR_NOT_SUPPORTED,
        INEMO_M1_ERROR_NO_DATA
    }

    [Flags]
    public enum INEMO_M1_MODULES
    {
        INEMO_M1_MODULES_NONE = 0,
        INEMO_M1_MODULES_AHRS = 1,
        INEMO_M1_MODULES_COMPASS = 2,
        INEMO_M1_MODULES_TRACE = 4
    }

    [Flags]
    public enum INEMO_M1_OUTPUT_MODE
    {
        INEMO_M1_OUTPUT_MODE_SENSORS = 0,
        INEMO_M1_OUTPUT_MODE_AHRS = 1,
        INEMO_M1_OUTPUT_MODE_COMPASS = 2
    }

    [Flags]
    public enum INEMO_M1_OUTPUT_DATA
    {
        INEMO_M1_OUTPUT_DATA_NONE = 0,
        INEMO_M1_OUTPUT_DATA_ACC = 1,
        INEMO_M1_OUTPUT_DATA_GYRO = 2,
        INEMO_M1_OUTPUT_DATA_MAG = 4,
        INEMO_M1_OUTPUT_DATA_PRESS = 8,
        INEMO_M1_OUTPUT_DATA_TEMP = 16
    }

    public enum INEMO_M1_DeviceInfoText
    {
        INEMO_M1_INFOTEXT_FW_VERSION,
        INEMO_M1_INFOTEXT_HW_VERSION,
        INEMO_M1_INFOTEXT_MCUID,
        INEMO_M1_INFOTEXT_AHRS_LIBRARY
    }

    /// <summary>
    /// One frame: accelerometer (mg), gyroscope (dps), magnetometer (mgauss), pressure (hPa),
    /// temperature (C), quaternion and angles (degrees) in AHRS mode, heading in compass mode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct INEMO_M1_FrameData
    {
        public uint FrameIndex;
        public float AccX, AccY, AccZ;
        public float GyroX, GyroY, GyroZ;
        public float MagX, MagY, MagZ;
        public float Pressure;
        public float Temperature;
        public float Q0, Q1, Q2, Q3;
        public float Roll, Pitch, Yaw;
        public float Heading;
    }

    public class INEMO_M1_Device
    {
        private const uint OK = (uint)INEMO_M1_Errors.INEMO_M1_OK;

        private UsbBoard board;
        private bool tracing;
        private readonly StringBuilder trace = new StringBuilder();

        private bool started;
        private DateTime startTime;
        private INEMO_M1_OUTPUT_MODE mode;
        private INEMO_M1_OUTPUT_DATA data;
        private float frequency;
        private int samples;
        private uint next;

        public bool AHRS_Enabled { get; set; }
        public bool Compass_Enabled { get; set; }

        private uint Command(string command)
        {
            if (tracing)
            {
                trace.AppendLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + command);
            }
            return board != null ? OK : (uint)INEMO_M1_Errors.INEMO_M1_ERROR_NOT_CONNECTED;
        }

        public uint Connect(string connectionString)
        {
            Command("CONNECT " + connectionString);
            board = UsbPlugFile.Find(connectionString, "600D");
            return board != null ? OK : (uint)INEMO_M1_Errors.INEMO_M1_ERROR_DEVICE_NOT_FOUND;
        }

        public bool IsConnected()
        {
            return board != null;
        }

        public uint Disconnect()
        {
            uint result = Command("DISCONNECT");
            board = null;
            started = false;
            return result;
        }

        public uint GetInfo(INEMO_M1_DeviceInfoText info, out string text)
        {
            text = "";
            uint result = Command("GET_INFO " + info);
            if (result != OK)
            {
                return result;
            }
            switch (info)
            {
                case INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_FW_VERSION:
                    text = "V" + board.Version;
                    break;
                case INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_HW_VERSION:
                    text = "MKI121V1 rev. 1";
                    break;
                case INEMO_M1_DeviceInfoText.INEMO_M1_INFOTEXT_MCUID:
                    text = string.Format("{0:X8}{1:X8}", board.Port.GetHashCode(), board.FriendlyName.GetHashCode());
                    break;
                default:
                    if ((Modules & INEMO_M1_MODULES.INEMO_M1_MODULES_AHRS) == 0)
                    {
                        return (uint)INEMO_M1_Errors.INEMO_M1_ERROR_NOT_SUPPORTED;
                    }
                    text = "AHRS library 1.0";
                    break;
            }
            return OK;
        }

        private INEMO_M1_MODULES Modules
        {
            get
            {
                INEMO_M1_MODULES m = INEMO_M1_MODULES.INEMO_M1_MODULES_NONE;
                foreach (string name in board.Modules.ToUpper().Split(','))
                {
                    INEMO_M1_MODULES one;
                    if (Enum.TryParse("INEMO_M1_MODULES_" + name, out one))
                    {
                        m |= one;
                    }
                }
                return m;
            }
        }

        public uint GetModules(ref INEMO_M1_MODULES modules)
        {
            uint result = Command("GET_MODULES");
            if (result == OK)
            {
                modules = Modules;
            }
            return result;
        }

        public uint Start(INEMO_M1_OUTPUT_MODE mode, INEMO_M1_OUTPUT_DATA data, float frequency, int samples)
        {
            uint result = Command(string.Format("START {0} {1} {2}Hz {3}", mode, data, frequency, samples));
            if (result == OK && frequency > 0)
            {
                this.mode = mode;
                this.data = data;
                this.frequency = frequency;
                this.samples = samples;
                next = 0;
                startTime = DateTime.Now;
                started = true;
            }
            return result;
        }

        public uint Stop()
        {
            started = false;
            return Command("STOP");
        }

        /// <summary>
        /// Hands over the next frame that has fallen due; frame n falls due n / frequency seconds
        /// after Start.
        /// </summary>
        public uint GetSample(ref INEMO_M1_FrameData frame)
        {
            if (!started || board == null || (samples > 0 && next >= samples) ||
                next > (DateTime.Now - startTime).TotalSeconds * frequency)
            {
                return (uint)INEMO_M1_Errors.INEMO_M1_ERROR_NO_DATA;
            }

            double t = next / frequency;
            double roll = 30 * Math.Sin(t), pitch = 20 * Math.Sin(t / 2), yaw = (36 * t) % 360;
            double r = roll * Math.PI / 180, p = pitch * Math.PI / 180, y = yaw * Math.PI / 180;

            frame = new INEMO_M1_FrameData();
            frame.FrameIndex = next++;
            if ((data & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_ACC) != 0)
            {
                frame.AccX = (float)(-1000 * Math.Sin(p));
                frame.AccY = (float)(1000 * Math.Cos(p) * Math.Sin(r));
                frame.AccZ = (float)(1000 * Math.Cos(p) * Math.Cos(r));
            }
            if ((data & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_GYRO) != 0)
            {
                frame.GyroX = (float)(30 * Math.Cos(t));
                frame.GyroY = (float)(10 * Math.Cos(t / 2));
                frame.GyroZ = 36;
            }
            if ((data & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_MAG) != 0)
            {
                frame.MagX = (float)(400 * Math.Cos(y));
                frame.MagY = (float)(-400 * Math.Sin(y));
                frame.MagZ = 300;
            }
            if ((data & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_PRESS) != 0)
            {
                frame.Pressure = (float)(1013.25 + 0.5 * Math.Sin(t / 10));
            }
            if ((data & INEMO_M1_OUTPUT_DATA.INEMO_M1_OUTPUT_DATA_TEMP) != 0)
            {
                frame.Temperature = (float)(25 + Math.Sin(t / 20));
            }
            if ((mode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_AHRS) != 0)
            {
                frame.Roll = (float)roll;
                frame.Pitch = (float)pitch;
                frame.Yaw = (float)yaw;
                double cr = Math.Cos(r / 2), sr = Math.Sin(r / 2), cp = Math.Cos(p / 2), sp = Math.Sin(p / 2), cy = Math.Cos(y / 2), sy = Math.Sin(y / 2);
                frame.Q0 = (float)(cr * cp * cy + sr * sp * sy);
                frame.Q1 = (float)(sr * cp * cy - cr * sp * sy);
                frame.Q2 = (float)(cr * sp * cy + sr * cp * sy);
                frame.Q3 = (float)(cr * cp * sy - sr * sp * cy);
            }
            if ((mode & INEMO_M1_OUTPUT_MODE.INEMO_M1_OUTPUT_MODE_COMPASS) != 0)
            {
                frame.Heading = (float)yaw;
            }
            return OK;
        }

        public uint Identify()
        {
            return Command("IDENTIFY");
        }

        public uint ResetDevice()
        {
            return Command("RESET");
        }

        /// <summary>
        /// The board comes back in DFU mode: product ID DF11 on the same port.
        /// </summary>
        public uint EnterDFUMode()
        {
            uint result = Command("ENTER_DFU");
            if (result == OK)
            {
                UsbPlugFile.Replug(board.Port, "DF11", board.Version);
            }
            return result;
        }

        public uint Trace(bool enable)
        {
            tracing = true;
            Command("TRACE " + (enable ? "ON" : "OFF"));
            tracing = enable;
            return OK;
        }

        /// <summary>
        /// Hands over and clears what the trace recorded.
        /// </summary>
        public uint GetTrace(out string text)
        {
            text = trace.ToString();
            trace.Length = 0;
            return OK;
        }
    }
}
