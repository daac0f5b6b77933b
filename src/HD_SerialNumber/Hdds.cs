/*
 * Declares Win32 entry points for opening a device, sending it a control code and closing it, plus
 * structures laid out to be marshalled as input and output buffers for drive identify and status
 * queries. A handle from CreateFile comes back as an int, and DeviceIoControl and CloseHandle take
 * that same int. The structs only describe memory; MarshalAs gives every array and string a fixed
 * size, so each struct marshals to a constant number of bytes. SetWindowText stands apart from the
 * drive calls and sets a window's caption from its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace HD_SerialNumber
{
    /// <summary>
    /// SetLastError = true on every import lets a caller read the Win32 error code with
    /// Marshal.GetLastWin32Error right after a failed call.
    /// </summary>
    static class APIs
    {
        [DllImport("Kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(int hObject);

        /// <summary>
        /// A failed open returns the Win32 invalid handle value, which is -1 as an int, so check
        /// for it before passing the handle on.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]
        internal static extern int CreateFile(
            string FileName, uint Access, uint Mode,
            IntPtr SecAttr, uint Disposition, uint FlagsAttr, IntPtr hTempFile
            );

        /// <summary>
        /// A nonzero result means success, and lpBytesReturned then holds how many bytes the driver
        /// wrote into pOutBuffer, which must point at nOutBufferSize bytes of unmanaged memory.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]
        internal static extern int DeviceIoControl(
            int hDevice, uint dwIoControlCode, IntPtr lpInBuffer, int nInBufferSize,
            IntPtr pOutBuffer, int nOutBufferSize, ref int lpBytesReturned, IntPtr lpOverlapped
            );

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool SetWindowText(IntPtr hWnd, string lpString);

    }

    internal struct DRIVERSTATUS
    {
        public byte bDriverError;
        public byte bIDEStatus;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] bReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public uint[] dwReserved;
    }

    internal struct GETVERSIONOUTPARAMS
    {
        public byte bVersion;
        public byte bRevision;
        public byte bReserved;
        public byte bIDEDeviceMap;
        public int fCapabilities;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public int[] dwReserved;
    }

    /// <summary>
    /// Packed, the fields total 255 bytes, with the serial text at bytes 20 to 39 and the model
    /// text at bytes 54 to 93.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct IDSECTOR
    {
        public short wGenConfig;
        public short wNumCyls;
        public short wReserved;
        public short wNumHeads;
        public short wBytesPerTrack;
        public short wBytesPerSector;
        public short wSectorsPerTrack;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public short[] wVendorUnique;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String sSerialNumber;
        public short wBufferType;
        public short wBufferSize;
        public short wECCSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] sFirmwareRev;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public String sModelNumber;
        public short wMoreVendorUnique;
        public short wDoubleWordIO;
        public short wCapabilities;
        public short wReserved1;
        public short wPIOTiming;
        public short wDMATiming;
        public short wBS;
        public short wNumCurrentCyls;
        public short wNumCurrentHeads;
        public short wNumCurrentSectorsPerTrack;
        /// <summary>
        /// With Pack = 1 this int starts at byte 114; default packing would pad it to 116 and shift
        /// the fields after it.
        /// </summary>
        public int ulCurrentSectorCapacity;
        public short wMultSectorStuff;
        public int ulTotalAddressableSectors;
        public short wSingleWordDMA;
        public short wMultiWordDMA;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public byte[] bReserved;
    }

    /// <summary>
    /// Default sequential layout applies here: the nine single bytes end at offset 12, bReserved1
    /// fills 13 and 14, and dwReserved starts at 16 after one padding byte.
    /// </summary>
    internal struct SENDCMDINPARAMS
    {
        public uint cBufferSize;
        public byte bFeaturesReg;
        public byte bSectorCountReg;
        public byte bSectorNumberReg;
        public byte bCylLowReg;
        public byte bCylHighReg;
        public byte bDriveHeadReg;
        public byte bCommandReg;
        public byte bReserved;
        public byte bDriveNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] bReserved1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] dwReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] bBuffer;
    }

    internal struct SENDCMDOUTPARAMS
    {
        public uint cBufferSize;
        public byte bDriverError;
        public byte bIDEStatus;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] bReserved;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public uint[] dwReserved;

        /// <summary>
        /// Marshalling copies only one byte of returned data into pBuffer; anything after it stays
        /// in the raw buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] pBuffer;
    }

}
