// Stand-in for the system's USB plug events: polls the plug file (see UsbPlugFile.cs) with a
// Windows Forms timer, so its events come on the UI thread, and raises DeviceArrived for each line
// that appears and DeviceRemoved for each line that goes.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KS
{
    public class DeviceDetectorEventArgs : EventArgs
    {
        public string PortName { get; private set; }
        public string VID { get; private set; }
        public string PID { get; private set; }
        public string FriendlyName { get; private set; }

        internal DeviceDetectorEventArgs(UsbBoard b)
        {
            PortName = b.Port;
            VID = b.VID;
            PID = b.PID;
            FriendlyName = b.FriendlyName;
        }
    }

    public delegate void DeviceDetectorEventHandler(object sender, DeviceDetectorEventArgs e);

    public class DeviceDetector
    {
        public event DeviceDetectorEventHandler DeviceArrived;
        public event DeviceDetectorEventHandler DeviceRemoved;

        private readonly Timer timer = new Timer();
        private List<string> present = new List<string>();

        public DeviceDetector()
        {
            present = Lines(UsbPlugFile.Read()) ?? present;
            timer.Interval = 200;
            timer.Tick += new EventHandler(Poll);
            timer.Start();
        }

        private static List<string> Lines(List<UsbBoard> boards)
        {
            return boards == null ? null : boards.ConvertAll(b => b.ToString());
        }

        private void Poll(object sender, EventArgs e)
        {
            List<string> now = Lines(UsbPlugFile.Read());
            if (now == null)
            {
                return;
            }
            List<string> before = present;
            present = now;
            foreach (string line in before)
            {
                if (!now.Contains(line) && DeviceRemoved != null)
                {
                    DeviceRemoved(this, new DeviceDetectorEventArgs(UsbBoard.Parse(line)));
                }
            }
            foreach (string line in now)
            {
                if (!before.Contains(line) && DeviceArrived != null)
                {
                    DeviceArrived(this, new DeviceDetectorEventArgs(UsbBoard.Parse(line)));
                }
            }
        }
    }
}
