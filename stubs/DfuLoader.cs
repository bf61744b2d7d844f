// Stand-in for the DFU loader: finds the board in DFU mode (product ID DF11) in the plug file
// (see UsbPlugFile.cs), checks the DFU suffix of the file, writes it, and the board leaves DFU
// mode with the firmware version that the suffix's bcdDevice gives.
using System;

namespace KS
{
    public enum DFU_Result
    {
        DFU_OK,
        DFU_NO_DEVICE,
        DFU_BAD_FILE
    }

    public delegate void DfuProgress(int percent);

    public static class DfuLoader
    {
        private const int SuffixLength = 16;

        /// <summary>
        /// CRC-32 of the DFU suffix: reflected 0xEDB88320, started at 0xFFFFFFFF, not inverted.
        /// </summary>
        private static uint Crc(byte[] data, int length)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// Uploads a DFU file to the board in DFU mode; version is the firmware it now runs.
        /// </summary>
        public static DFU_Result Upgrade(byte[] file, DfuProgress progress, out string version)
        {
            version = "";
            UsbBoard board = UsbPlugFile.Find(null, "DF11");
            if (board == null)
            {
                return DFU_Result.DFU_NO_DEVICE;
            }

            int s = file.Length - SuffixLength;
            if (s < 0 || file[s + 8] != 'U' || file[s + 9] != 'F' || file[s + 10] != 'D' || file[s + 11] != SuffixLength ||
                BitConverter.ToUInt32(file, s + 12) != Crc(file, file.Length - 4))
            {
                return DFU_Result.DFU_BAD_FILE;
            }

            for (int written = 0; written < s; written += 1024)
            {
                if (progress != null)
                {
                    progress(100 * written / s);
                }
            }
            if (progress != null)
            {
                progress(100);
            }

            int bcdDevice = BitConverter.ToUInt16(file, s);
            version = string.Format("{0:X}.{1:X}.{2:X}", bcdDevice >> 8, (bcdDevice >> 4) & 0xF, bcdDevice & 0xF);
            UsbPlugFile.Replug(board.Port, "600D", version);
            return DFU_Result.DFU_OK;
        }
    }
}
