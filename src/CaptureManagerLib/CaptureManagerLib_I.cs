/*
 * Declares two value types for interop, each with sequential layout, 4-byte packing and a GUID:
 * one has two strings marshaled as COM BSTRs, the other seven 32-bit integer fields.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 108

namespace CaptureManagerLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("1899EEBC-5726-41BE-9EAA-C736BEFE8D6F")]
    public struct MFDeviceInfo
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrFriendlyName;

        [MarshalAs(UnmanagedType.BStr)]
        public string bstrDisplayName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("78DE3CB6-7241-478E-A80A-0025211F64D5")]
    public struct ColorSettings
    {
        /// <summary>
        /// Seven ints at 4-byte packing give a 28-byte layout with no padding, in declaration
        /// order.
        /// </summary>
        public int nProperty;

        public int nMin;

        public int nMax;

        public int nSteppingDelta;

        public int nDefault;

        public int nFlags;

        public int nValue;
    }
}
