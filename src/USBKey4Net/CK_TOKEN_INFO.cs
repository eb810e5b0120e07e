/*
 * Managed layout of the PKCS#11 token-information structure, filled by the native library through
 * a pointer.
 */
using System.Runtime.InteropServices;

namespace USBKey4Net
{
    /// <summary>
    /// PKCS#11 CK_TOKEN_INFO（Windows 版 ngp11v211.dll：CK_ULONG 为 32 位，1 字节对齐）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CK_TOKEN_INFO
    {
        /// <summary>
        /// With Pack 1, the marshaled size is 160 bytes: 96 for the four text fields, 44 for the
        /// eleven uint counters, 4 version bytes and 16 for utcTime. Under PKCS#11 the text fields
        /// are blank-padded, not null-terminated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] label;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] manufacturerID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] model;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] serialNumber;
        public uint flags;
        public uint ulMaxSessionCount;
        public uint ulSessionCount;
        public uint ulMaxRwSessionCount;
        public uint ulRwSessionCount;
        public uint ulMaxPinLen;
        public uint ulMinPinLen;
        public uint ulTotalPublicMemory;
        public uint ulFreePublicMemory;
        public uint ulTotalPrivateMemory;
        public uint ulFreePrivateMemory;
        /// <summary>
        /// PKCS#11 defines these as two two-byte version structures; here they are four flat bytes
        /// in the same order.
        /// </summary>
        public byte hardwareVersionMajor;
        public byte hardwareVersionMinor;
        public byte firmwareVersionMajor;
        public byte firmwareVersionMinor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] utcTime;
    }
}
