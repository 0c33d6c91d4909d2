/*
 * Defines the validation-policy choices and a set of sequential-layout structs that mirror native
 * Windows device records for unmanaged calls. Field order and the fixed inline array sizes decide
 * each struct's byte layout. Reordering a field or changing a SizeConst therefore changes the
 * offsets that native code reads.
 */
using Code.DataInfo;
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace Code
{
    #region 策略枚举定义

    /// <summary>
    /// 验证策略枚举定义
    /// </summary>
    public enum ValidEnum
    {
        /// <summary>
        /// Zero, the default of an unset field of this type, picks the time-limited check.
        /// </summary>
        时间限制验证,
        永久
    }
    #endregion

    #region 结构体转换

    /// <summary>
    /// Sixteen bytes held as inline arrays of 4, 2, 2 and 8, so Data1 to Data3 keep raw memory byte
    /// order rather than being read as numbers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GUID
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Data1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Data2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    }

    /// <summary>
    /// A 32-bit Size comes before three 16-bit identifiers; with default packing the record
    /// occupies 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HIDD_ATTRIBUTES
    {
        public Int32 Size;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public UInt16 VersionNumber;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct HIDP_CAPS
    {
        /// <summary>
        /// Usage and the lengths are signed 16-bit here, so a native value above 32767 reads back
        /// negative.
        /// </summary>
        public Int16 Usage;
        public Int16 UsagePage;
        public Int16 InputReportByteLength;
        public Int16 OutputReportByteLength;
        public Int16 FeatureReportByteLength;
        /// <summary>
        /// Seventeen reserved Int16 values sit between the report lengths and the counts. Dropping
        /// them shifts every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public Int16[] Reserved;
        public Int16 NumberLinkCollectionNodes;
        public Int16 NumberInputButtonCaps;
        public Int16 NumberInputValueCaps;
        public Int16 NumberInputDataIndices;
        public Int16 NumberOutputButtonCaps;
        public Int16 NumberOutputValueCaps;
        public Int16 NumberOutputDataIndices;
        public Int16 NumberFeatureButtonCaps;
        public Int16 NumberFeatureValueCaps;
        public Int16 NumberFeatureDataIndices;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        public Int32 cbSize;
        /// <summary>
        /// The path is held as 255 inline raw bytes, so callers turn it into text themselves and a
        /// longer path does not fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] DevicePath;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_DEVINFO_DATA
    {
        public Int32 cbSize;
        /// <summary>
        /// The 16-byte GUID is embedded inline after the 4-byte cbSize, so DevInst sits at offset
        /// 20.
        /// </summary>
        public GUID ClassGuid;
        public Int32 DevInst;
        public Int32 Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_INTERFACE_DEVICE_DATA
    {
        public Int32 cbSize;
        public GUID InterfaceClassGuid;
        public Int32 Flags;
        public Int32 Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_INTERFACE_DEVICE_DATA_64
    {
        /// <summary>
        /// cbSize takes 8 bytes here, which moves the GUID to offset 8 instead of the offset 4 used
        /// by the record above.
        /// </summary>
        public Int64 cbSize;
        public GUID InterfaceClassGuid;
        public Int32 Flags;
        public Int32 Reserved;
    }
    #endregion
}
