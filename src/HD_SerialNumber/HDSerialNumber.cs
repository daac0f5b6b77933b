using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace HD_SerialNumber
{
    /// <summary>
    /// Reads the hardware identifiers the licence is bound to, and derives the registration key
    /// from the combined customer ID and product code.
    /// </summary>
    class HDSerialNumber
    {
        const uint GENERIC_READ = 0x80000000;
        const uint GENERIC_WRITE = 0x40000000;
        const uint FILE_SHARE_READ_WRITE = 3;
        const uint OPEN_EXISTING = 3;
        const uint DFP_GET_VERSION = 0x00074080;
        const uint DFP_RECEIVE_DRIVE_DATA = 0x0007C088;
        const byte IDE_ATA_IDENTIFY = 0xEC;
        const int IDENTIFY_BUFFER_SIZE = 512;

        /// <summary>
        /// Windows' SENDCMDOUTPARAMS header before the drive's data: cBufferSize and a 12-byte
        /// DRIVERSTATUS.
        /// </summary>
        const int SENDCMDOUT_HEADER_SIZE = 16;

        /// <summary>
        /// Reads the first physical drive's IDENTIFY data. serial gets the drive's serial number
        /// and id a 16-hex-digit ID derived from it; any failure leaves both empty.
        /// </summary>
        internal void GetHardDiskSerialNumber(ref string id, ref string serial)
        {
            id = "";
            serial = "";
            int hDevice = APIs.CreateFile("\\\\.\\PhysicalDrive0", GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            if (hDevice == -1)
            {
                return;
            }

            IntPtr version = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GETVERSIONOUTPARAMS)));
            IntPtr input = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SENDCMDINPARAMS)));
            IntPtr output = Marshal.AllocHGlobal(SENDCMDOUT_HEADER_SIZE + IDENTIFY_BUFFER_SIZE);
            try
            {
                int returned = 0;
                if (APIs.DeviceIoControl(hDevice, DFP_GET_VERSION, IntPtr.Zero, 0, version, Marshal.SizeOf(typeof(GETVERSIONOUTPARAMS)), ref returned, IntPtr.Zero) == 0)
                {
                    return;
                }
                GETVERSIONOUTPARAMS versionParams = (GETVERSIONOUTPARAMS)Marshal.PtrToStructure(version, typeof(GETVERSIONOUTPARAMS));
                // Drive 0 must be present, and the driver must support the IDENTIFY command.
                if ((versionParams.bIDEDeviceMap & 1) == 0 || (versionParams.fCapabilities & 1) == 0)
                {
                    return;
                }

                SENDCMDINPARAMS command = new SENDCMDINPARAMS();
                command.cBufferSize = IDENTIFY_BUFFER_SIZE;
                command.bSectorCountReg = 1;
                command.bSectorNumberReg = 1;
                command.bDriveHeadReg = 0xA0;
                command.bCommandReg = IDE_ATA_IDENTIFY;
                command.bDriveNumber = 0;
                command.bReserved1 = new byte[2];
                command.dwReserved = new uint[3];
                command.bBuffer = new byte[1];
                Marshal.StructureToPtr(command, input, false);

                if (APIs.DeviceIoControl(hDevice, DFP_RECEIVE_DRIVE_DATA, input, Marshal.SizeOf(typeof(SENDCMDINPARAMS)), output, SENDCMDOUT_HEADER_SIZE + IDENTIFY_BUFFER_SIZE, ref returned, IntPtr.Zero) == 0)
                {
                    return;
                }
                IDSECTOR sector = (IDSECTOR)Marshal.PtrToStructure(IntPtr.Add(output, SENDCMDOUT_HEADER_SIZE), typeof(IDSECTOR));

                // ATA stores each pair of characters swapped.
                char[] chars = sector.sSerialNumber.ToCharArray();
                for (int i = 0; i + 1 < chars.Length; i += 2)
                {
                    char c = chars[i];
                    chars[i] = chars[i + 1];
                    chars[i + 1] = c;
                }
                string driveSerial = new string(chars).Trim();
                if (driveSerial != "")
                {
                    serial = driveSerial;
                    id = HexDigest(driveSerial).Substring(0, 16);
                }
            }
            catch
            {
                id = "";
                serial = "";
            }
            finally
            {
                Marshal.FreeHGlobal(version);
                Marshal.FreeHGlobal(input);
                Marshal.FreeHGlobal(output);
                APIs.CloseHandle(hDevice);
            }
        }

        /// <summary>
        /// The first processor's ProcessorId from WMI; empty when WMI cannot answer.
        /// </summary>
        internal void GetProcessorID(ref string id)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor"))
                {
                    foreach (ManagementObject processor in searcher.Get())
                    {
                        id = Convert.ToString(processor["ProcessorId"]);
                        return;
                    }
                }
            }
            catch
            {
                id = "";
            }
        }

        /// <summary>
        /// The registration key for a combined customer ID and product code, as four groups of five
        /// characters.
        /// </summary>
        internal string GenerateCode(string combined)
        {
            string digest = HexDigest("extwhois2.8:" + combined);
            return digest.Substring(0, 5) + "-" + digest.Substring(5, 5) + "-" + digest.Substring(10, 5) + "-" + digest.Substring(15, 5);
        }

        static string HexDigest(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
