// Stand-in for the system's USB bus: the boards plugged in are the lines of a plug file, whose
// path is the environment variable KS_USB_PLUG_FILE. A line reads
//   PORT VID PID FIRMWARE-VERSION MODULES FRIENDLY NAME
// for example "COM3 0483 600D 2.2.0 AHRS,COMPASS,TRACE JALTERIX-MKI121V1 Virtual COM Port".
// Editing the file plugs and unplugs boards.
using System;
using System.Collections.Generic;
using System.IO;

namespace KS
{
    internal class UsbBoard
    {
        public string Port, VID, PID, Version, Modules, FriendlyName;

        public static UsbBoard Parse(string line)
        {
            string[] parts = line.Trim().Split(new char[] { ' ', '\t' }, 6, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 5)
            {
                return null;
            }
            UsbBoard b = new UsbBoard();
            b.Port = parts[0];
            b.VID = parts[1];
            b.PID = parts[2];
            b.Version = parts[3];
            b.Modules = parts[4];
            b.FriendlyName = parts.Length > 5 ? parts[5] : "";
            return b;
        }

        public override string ToString()
        {
            return string.Join(" ", new string[] { Port, VID, PID, Version, Modules, FriendlyName }).Trim();
        }
    }

    internal static class UsbPlugFile
    {
        public const string Variable = "KS_USB_PLUG_FILE";

        private static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable(Variable);
            }
        }

        /// <summary>
        /// The boards plugged in; null while the file can't be read.
        /// </summary>
        public static List<UsbBoard> Read()
        {
            List<UsbBoard> boards = new List<UsbBoard>();
            if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
            {
                return boards;
            }
            try
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    UsbBoard b = UsbBoard.Parse(line);
                    if (b != null)
                    {
                        boards.Add(b);
                    }
                }
            }
            catch (IOException)
            {
                return null;
            }
            return boards;
        }

        public static UsbBoard Find(string port, string pid)
        {
            foreach (UsbBoard b in Read() ?? new List<UsbBoard>())
            {
                if ((port == null || b.Port == port) && b.VID == "0483" && b.PID.ToUpper() == pid)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// The board on that port comes back with another product ID and firmware version.
        /// </summary>
        public static void Replug(string port, string pid, string version)
        {
            string[] lines = File.ReadAllLines(FilePath);
            for (int i = 0; i < lines.Length; i++)
            {
                UsbBoard b = UsbBoard.Parse(lines[i]);
                if (b != null && b.Port == port)
                {
                    b.PID = pid;
                    b.Version = version;
                    lines[i] = b.ToString();
                }
            }
            File.WriteAllLines(FilePath, lines);
        }
    }
}
