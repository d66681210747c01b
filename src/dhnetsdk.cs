/*
 * Declares the enums, callback delegates and structs that carry data between managed code and
 * native code. Each struct's field order sets its native layout, and MarshalAs attributes fix the
 * inline array sizes. The delegates describe callbacks that receive frame buffers as pointer and
 * length pairs; those marked Cdecl use that calling convention, and the rest use the platform
 * default. Any delegate handed to native code must stay referenced for as long as the native side
 * may call it.
 */
using System.Runtime.InteropServices;

namespace JALBELIO {
    /// <summary>
    /// brCBR is 0 and brVBR is 1, and these numbers are what crosses to native code.
    /// </summary>
    public enum BitrateControlType_t {
        brCBR,
        brVBR,
    }
    /// <summary>
    /// pData/nBuffLen and pData2/nBuffLen2 are two separate buffer and length pairs. By default
    /// bMov marshals as a 4-byte BOOL.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void CALLBACK_ENC_DATA(int nChannel,System.IntPtr pData, uint nBuffLen,System.IntPtr pData2, uint nBuffLen2,FrameType nFrameType,bool bMov);
    /// <summary>
    /// This has the same signature as CALLBACK_ENC_DATA but is a distinct delegate type, so one
    /// cannot be assigned to the other.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void CALLBACK_ENC_DATA_NET(int nChannel,System.IntPtr pData, uint nBuffLen,System.IntPtr pData2, uint nBuffLen2,FrameType nFrameType,bool bMov);
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void CALLBACK_RAW_DATA(int nChannel,System.IntPtr pRawBuffer,int dwVideo,int dwHD1);
    public struct CHANNEL_CAPABILITY {
        private byte[] bAudioPreview;
        private byte[] bAlarmIO;
        private byte[] bWatchDog;
    }
    /// <summary>
    /// These enum members take 0 and 1 in declaration order; reordering them changes the numbers
    /// passed across.
    /// </summary>
    public enum EnumOsdMode {
        左上角,
        左下角,
    }
    public enum EnumPixelMode {
        CIF模式,
        D1模式,
    }
    public enum EnumVideoFormat {
        PAL制式,
        NTSC制式,
    }
    /// <summary>
    /// Without UnmanagedFunctionPointer this delegate uses the platform default convention, which
    /// is stdcall on 32-bit Windows, not cdecl.
    /// </summary>
    public delegate void FILE_REF_DONE_CALLBACK(uint nChannel,uint nSize);
    public enum FrameType {
        JVS_TYPE_P = 0,
        JVS_TYPE_IDR = 1,
        JVS_TYPE_AUD = 2,
        JVS_TYPE_SKIP = 3,
        /// <summary>
        /// JVS_TYPE_D and JVS_TYPE_B share the value 4, so a received 4 cannot tell them apart, and
        /// a switch may list only one of them.
        /// </summary>
        JVS_TYPE_D = 4,
        JVS_TYPE_B = 4,
    }
    public enum FrameType_t {
        /// <summary>
        /// Every nonzero value is a distinct bit, so combined values stay decodable; for example
        /// PktIFrames | PktAudioFrames is 0x09. PktError is 0 and cannot be found with a bit test.
        /// </summary>
        PktError = 0x00000000,
        PktIFrames = 0x00000001,
        PktPFrames = 0x00000002,
        PktBBPFrames = 0x00000004,
        PktAudioFrames = 0x00000008,
        PktMotionDetection = 0x00000010,
        PktDspStatus = 0x00000020,
        PktOrigImage = 0x00000040,
        PktSysHeader = 0x00000080,
        PktBPFrames = 0x00000100,
        PktSFrames = 0x00000200,
        PktSubIFrames = 0x00000400,
        PktSubPFrames = 0x00000800,
        PktSubBBPFrames = 0x00001000,
        PktSubSysHeader = 0x00002000,
    }
    public struct GUID {
        /// <summary>
        /// These are 16 inline bytes in total (4 + 2 + 2 + 8). Each array must have exactly its
        /// SizeConst length before marshaling, or the marshaler throws.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] Data1;
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
        public byte[] Data2;
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
        public byte[] Data3;
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
        public byte[] Data4;
    }
    public struct HIDD_ATTRIBUTES {
        /// <summary>
        /// The fields total 10 bytes; alignment to the int pads the struct to 12.
        /// </summary>
        public int Size;
        public ushort VendorID;
        public ushort ProductID;
        public ushort VersionNumber;
    }
    /// <summary>
    /// Reserved marshals as 17 inline shorts, so the fields after it follow at a fixed offset. The
    /// array must hold exactly 17 elements.
    /// </summary>
    public struct HIDP_CAPS {
        public short Usage;
        public short UsagePage;
        public short InputReportByteLength;
        public short OutputReportByteLength;
        public short FeatureReportByteLength;
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public short[] Reserved;
        /// <summary>
        /// This field and those after it start at byte 44: 5 shorts (10 bytes) plus Reserved (34
        /// bytes). The whole struct is 64 bytes.
        /// </summary>
        public short NumberLinkCollectionNodes;
        public short NumberInputButtonCaps;
        public short NumberInputValueCaps;
        public short NumberInputDataIndices;
        public short NumberOutputButtonCaps;
        public short NumberOutputValueCaps;
        public short NumberOutputDataIndices;
        public short NumberFeatureButtonCaps;
        public short NumberFeatureValueCaps;
        public short NumberFeatureDataIndices;
    }
    internal struct NVS_IPAndID {
        /// <summary>
        /// By default, string fields in a struct marshal as pointers to ANSI strings, not as inline
        /// characters.
        /// </summary>
        public string m_pIP;
        public string m_pID;
        public uint m_puiLogonID;
    }
    internal struct NVS_SCHEDTIME {
        public ushort m_ustStartHour;
        public ushort m_usStartMin;
        public ushort m_ustStopHour;
        public ushort m_ustStopMin;
        public ushort m_ustRecordMode;
    }
    /// <summary>
    /// Five 8-byte counters make this struct 40 bytes.
    /// </summary>
    public struct PFRAMES_STATISTICS {
        private ulong VideoFrames;
        private ulong AudioFrames;
        private ulong FramesLost;
        private ulong QueueOverflow;
        private ulong CurBps;
    }
    /// <summary>
    /// It has the same 48-byte layout as PVERSION_INFO, but the two are separate types.
    /// </summary>
    public struct PHW_VERSION {
        private ulong DspVersion;
        private ulong DspBuildNum;
        private ulong DriverVersion;
        private ulong DriverBuildNum;
        private ulong SDKVersion;
        private ulong SDKBuildNum;
    }
    internal struct POINT {
        public int x;
        public int y;
    }
    public struct PVERSION_INFO {
        private ulong DspVersion;
        private ulong DspBuildNum;
        private ulong DriverVersion;
        private ulong DriverBuildNum;
        private ulong SDKVersion;
        private ulong SDKBuildNum;
    }
    public enum PictureFormat_t {
        ENC_CIF_FORMAT = 0x00000000,
        ENC_QCIF_FORMAT = 0x00000001,
        ENC_2CIF_FORMAT = 0x00000002,
        ENC_4CIF_FORMAT = 0x00000003,
        ENC_QQCIF_FORMAT = 0x00000004,
        ENC_CIFQCIF_FORMAT = 0x00000005,
        ENC_CIFQQCIF_FORMAT = 0x00000006,
        ENC_DCIF_FORMAT = 0x00000007,
    }
    internal struct RECT {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
    internal delegate void RECVDATA_NOTIFY(uint _ulID, string _strData, int _iLen);
    public struct SP_DEVICE_INTERFACE_DETAIL_DATA {
        public int cbSize;
        /// <summary>
        /// DevicePath is 255 inline bytes after the 4-byte cbSize, so the fields take 259 bytes,
        /// padded to 260. The path comes back as raw bytes for the caller to decode.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.ByValArray, SizeConst=255)]
        public byte[] DevicePath;
    }
    public struct SP_DEVINFO_DATA {
        /// <summary>
        /// Its size is 4 + 16 + 4 + 4 = 28 bytes. The GUID holds only byte arrays, so it adds no
        /// padding.
        /// </summary>
        public int cbSize;
        public GUID ClassGuid;
        public int DevInst;
        public int Reserved;
    }
    public struct SP_INTERFACE_DEVICE_DATA {
        public int cbSize;
        public GUID InterfaceClassGuid;
        public int Flags;
        public int Reserved;
    }
    /// <summary>
    /// The 64-bit form of SP_INTERFACE_DEVICE_DATA. The only difference is that Reserved is
    /// pointer-sized; cbSize stays a 32-bit int.
    /// </summary>
    public struct SP_INTERFACE_DEVICE_DATA_64 {
        public int cbSize;
        public GUID InterfaceClassGuid;
        public int Flags;
        /// <summary>
        /// On 64-bit, Reserved moves from offset 24 (4 + 16 + 4) to 8-byte alignment, which makes
        /// the struct 32 bytes against 28 for the 32-bit form.
        /// </summary>
        public System.IntPtr Reserved;
    }
    /// <summary>
    /// The FrameType_t argument crosses as its underlying int; the int return goes back to the
    /// native caller.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int STREAM_DIRECT_READ_CALLBACK(int channelNumber, System.IntPtr DataBuf, int Length, FrameType_t FrameType, System.IntPtr context);
    /// <summary>
    /// channelNumber is 64-bit here, unlike the int channel in STREAM_DIRECT_READ_CALLBACK.
    /// </summary>
    public delegate int STREAM_READ_CALLBACK(ulong channelNumber, System.IntPtr context);
    internal struct STR_VideoParam {
        public ushort m_ustBrightness;
        public ushort m_usHue;
        public ushort m_ustContrast;
        public ushort m_ustSaturation;
        /// <summary>
        /// The nested struct is embedded inline at offset 8, after four 2-byte fields, so
        /// STR_VideoParam is 18 bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)]
        public NVS_SCHEDTIME m_strctTempletTime;
    }
    /// <summary>
    /// Eight 2-byte fields in this fixed order give 16 bytes.
    /// </summary>
    public struct SYSTEMTIME {
        private ushort wYear;
        private ushort wMonth;
        private ushort wDayOfWeek;
        private ushort wDay;
        private ushort wHour;
        private ushort wMinute;
        private ushort wSecond;
        private ushort wMilliseconds;
    }
}
