/*
 * Bind fills each public static delegate field by its name and throws if one is missing, so once
 * Import returns normally all ten function fields are set; before that each is null. Task
 * functions take the handle that CreateTask returns. Every IntPtr argument is unmanaged memory
 * laid out as one of the structures below, so callers marshal settings and callback parameters in,
 * and the engine's callback hands back an SPCALLBACK_DATA to be read out. Field order, SizeConst
 * lengths and enum values must match the engine's layout exactly, because a mismatch shifts every
 * later field.
 */
using System;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    /// <summary>
    /// The test engine library: one task per DUT runs the loaded sequence and reports through
    /// the callback given to CreateTask. Import binds the functions; the structures below are the
    /// data that crosses the boundary.
    /// </summary>
    public static class AppFrameworkImporter
    {
        public delegate UInt32 StartupProc(IntPtr hLog);
        public delegate UInt32 CleanupProc();
        /// <summary>
        /// pSPCALLBACK_PARAM points to unmanaged memory holding an SPCALLBACK_PARAM; the returned
        /// handle is what TaskProc, SetProperty, GetProperty and InitEnvironment take.
        /// </summary>
        public delegate IntPtr CreateTaskProc(IntPtr pSPCALLBACK_PARAM, IntPtr hTraceLog);
        /// <summary>
        /// One signature serves FreeTask, Run and Stop.
        /// </summary>
        public delegate UInt32 TaskProc(IntPtr hTask);
        public delegate UInt32 SetPropertyProc(IntPtr hTask, int property, int reserved, IntPtr data);
        /// <summary>
        /// The callee writes value; how to read it depends on the property asked for.
        /// </summary>
        public delegate UInt32 GetPropertyProc(IntPtr hTask, int property, int reserved, ref IntPtr value);
        public delegate UInt32 InitEnvironmentProc(IntPtr hTask, IntPtr pENVIROMENT_SETTING);
        public delegate UInt32 LoadSeqProc(string spatlibDir, string seqFile);

        /// <summary>
        /// Renaming any of these fields breaks Bind, which finds the library function by the
        /// field's name.
        /// </summary>
        public static StartupProc Startup;
        public static CleanupProc Cleanup;
        public static CreateTaskProc CreateTask;
        public static TaskProc FreeTask;
        public static TaskProc Run;
        public static TaskProc Stop;
        public static SetPropertyProc SetProperty;
        public static GetPropertyProc GetProperty;
        public static InitEnvironmentProc InitEnvironment;
        public static LoadSeqProc LoadSeq;

        public static void Import()
        {
            AppDllLoader.Bind(typeof(AppFrameworkImporter), "Framework.dll");
        }

        /// <summary>
        /// Cast to int for the property argument of SetProperty and GetProperty.
        /// </summary>
        public enum PropertyName
        {
            PROPERTY_PHONE_HANDLE = 0,
            PROPERTY_CABLE_LOSS = 1,
            // 2 is sent as a number when the MES connects (FrameworkTask.OnAppMesConnected).
            PROPERTY_SHARED_MEMORY = 3,
            PROPERTY_LOGEL_STATUS = 4,
        }

        /// <summary>
        /// The order is fixed: FrameworkTaskData._msgType lists the payload types in it.
        /// </summary>
        public enum CALLBACKDATA_TYPE
        {
            SPAT_LIB_CB_STATUS = 0,
            SPAT_LIB_CB_ITEM = 1,
            SPAT_LIB_CB_INFO = 2,
            SPAT_LIB_CB_RESULT = 3,
            SPAT_LIB_CB_POPUP = 4,
            SPAT_LIB_CB_EVENT_ASSERT = 5,
            SPAT_LIB_CB_EVENT_PORT = 6,
            SPAT_LIB_CB_EVENT_LOSS_UPDATE = 7,
            SPAT_LIB_CB_EVENT_COMMON_MESSAGE = 8,
            SPAT_LIB_CB_EVENT_CUSTOMIZED_DATA = 9,
        }

        public enum SPAT_STATE_E
        {
            SPAT_STATE_TEST_START = 0,
            SPAT_STATE_TEST_ITEM_END = 1,
            SPAT_STATE_TEST_RESULT = 2,
            SPAT_STATE_TEST_END = 3,
        }

        public enum PortEvent
        {
            PORT_EVENT_ATTACHED = 0,
            PORT_EVENT_DETACHED = 1,
        }

        public enum AssertState
        {
            ASSERT_STATE_DETECTED = 0,
            ASSERT_STATE_DUMP_STARTED = 1,
            ASSERT_STATE_DUMP_FINISHED = 2,
            ASSERT_STATE_DUMP_TERMINATED = 3,
        }

        /// <summary>
        /// Zero, the value of a newly created IO_SETTING, means no instrument bus.
        /// </summary>
        public enum E_GPIB_TYPE
        {
            GPIB_TYPE_NONE = 0,
            NI_VISA32 = 1,
            NI_VISA64 = 2,
            VXI11 = 3,
            UDP = 4,
        }

        public enum CHANNEL_TYPE
        {
            USB = 0,
            COM = 1,
        }

        /// <summary>
        /// An instrument port; a stored mapping of 0 (no port) becomes RF_PORT_NONE.
        /// </summary>
        public enum RF_PORT
        {
            /// <summary>
            /// A new RF_PORT array starts at 0, which is RF_PORT_1 and not RF_PORT_NONE, so an
            /// unmapped entry must be set to -1 explicitly.
            /// </summary>
            RF_PORT_NONE = -1,
            RF_PORT_1 = 0,
            RF_PORT_2 = 1,
            RF_PORT_3 = 2,
            RF_PORT_4 = 3,
            RF_PORT_5 = 4,
            RF_PORT_6 = 5,
            RF_PORT_7 = 6,
            RF_PORT_8 = 7,
        }

        /// <summary>
        /// The rows of the port mapping; the names build the option keys.
        /// </summary>
        public enum PORT_MAPPING_MODE
        {
            /// <summary>
            /// Each row corresponds to one antenna array of RF_SETTING: RF to arrAntMap, WLAN to
            /// arrAntMapWlan, BT to arrAntMapBT, GPS to arrAntMapGPS.
            /// </summary>
            RF = 0,
            WLAN = 1,
            BT = 2,
            GPS = 3,
        }

        /// <summary>
        /// The ten loss tables, 0 to 9 in the slot order of RF_CABLE_LOSS (gsm, wcdma, td, c2k,
        /// lte, nr, wlan, bt, gps, cw); the names build the option keys. MODE_QC_BLANK ends them.
        /// </summary>
        public enum LOSS_MODE_E
        {
            /// <summary>
            /// Example: a LossUpdate with Mode MODE_NR (5) concerns nrLoss, the sixth unit of
            /// RF_CABLE_LOSS.
            /// </summary>
            MODE_RX_BASIC = 0,
            MODE_WCDMA = 1,
            MODE_TD = 2,
            MODE_C2K = 3,
            MODE_LMTX_QC = 4,
            MODE_NR = 5,
            MODE_WLAN = 6,
            MODE_BT_OTA = 7,
            MODE_GPS = 8,
            MODE_CW = 9,
            MODE_QC_BLANK = 10,
        }

        /// <summary>
        /// szIP holds at most 15 characters plus its terminating zero, and a longer string is cut
        /// off; bConnect marshals as a 4-byte BOOL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SOCKET_SETTING
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szIP;
            public bool bConnect;
            public UInt32 dwPort;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FRAMEWORK_SHARED_MEMORY
        {
            /// <summary>
            /// Marshalled as a pointer to a separate ANSI copy of the string, which the marshaller
            /// allocates.
            /// </summary>
            public string lpName;
            public int nSize;
            public IntPtr pData;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SPCALLBACK_PARAM
        {
            /// <summary>
            /// pFunc is an unmanaged function pointer, for example from
            /// Marshal.GetFunctionPointerForDelegate; the delegate behind it must stay referenced
            /// while the task lives, or the garbage collector may free it.
            /// </summary>
            public IntPtr pFunc;
            public IntPtr pParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SPCALLBACK_DATA
        {
            /// <summary>
            /// eType tells which CALLBACKDATA structure lpData points to; read it with
            /// Marshal.PtrToStructure as that type.
            /// </summary>
            public CALLBACKDATA_TYPE eType;
            public IntPtr lpData;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RF_CABLE_LOSS_POINT
        {
            /// <summary>
            /// One frequency plus 16 losses: 17 doubles, 136 bytes per point.
            /// </summary>
            public double dFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] dLoss;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RF_CABLE_LOSS_UNIT
        {
            public int nCount;
            /// <summary>
            /// With the default packing the int takes 4 bytes and 4 bytes of padding follow, then
            /// 100 × 136 = 13,600 bytes of points, so one unit is 13,608 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public RF_CABLE_LOSS_POINT[] arrPoint;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RF_CABLE_LOSS
        {
            /// <summary>
            /// Ten units held inline take 136,080 bytes.
            /// </summary>
            public RF_CABLE_LOSS_UNIT gsmLoss;
            public RF_CABLE_LOSS_UNIT wcdmaLoss;
            public RF_CABLE_LOSS_UNIT tdLoss;
            public RF_CABLE_LOSS_UNIT c2kLoss;
            public RF_CABLE_LOSS_UNIT lteLoss;
            public RF_CABLE_LOSS_UNIT nrLoss;
            public RF_CABLE_LOSS_UNIT wlanLoss;
            public RF_CABLE_LOSS_UNIT btLoss;
            public RF_CABLE_LOSS_UNIT gpsLoss;
            public RF_CABLE_LOSS_UNIT cwLoss;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct COM_SETTING
        {
            public UInt32 dwPort;
            public UInt32 dwBaud;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CA_SETTING
        {
            public CHANNEL_TYPE eChannel;
            public COM_SETTING com;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IO_SETTING
        {
            public E_GPIB_TYPE eGpibType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szGpibAddr;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RF_SETTING
        {
            public IO_SETTING io;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string deviceName;
            /// <summary>
            /// Each ByValArray must be given with exactly its SizeConst length before marshalling:
            /// 8 ports here, 100 points, 16 losses and 8 repair-code bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMap;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMapWlan;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMapBT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public RF_PORT[] arrAntMapGPS;
            public RF_CABLE_LOSS loss;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string pDevInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DC_SETTING
        {
            public IO_SETTING io;
            public IntPtr lpDevName;
        }

        /// <summary>
        /// A class, because FrameworkConfig.GetSetting fills the instance it is given before the
        /// caller marshals it; the engine writes rf.pDevInfo and dc.lpDevName back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class ENVIROMENT_SETTING
        {
            /// <summary>
            /// Marshal.SizeOf of this class is over 136,000 bytes because rf holds the whole loss
            /// table, and StructureToPtr needs a buffer that large.
            /// </summary>
            public CA_SETTING ca;
            public RF_SETTING rf;
            public DC_SETTING dc;
            public float fVoltage;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SPAT_VALUE
        {
            public double low;
            public double val;
            public double upp;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_TEST_STATUS
        {
            public SPAT_STATE_E eState;
            /// <summary>
            /// With CharSet.Ansi each string field is a pointer to an ANSI string; PtrToStructure
            /// copies it into a new .NET string, and a null pointer gives null.
            /// </summary>
            public string lpActionName;
            public UInt32 errCode;
            public UInt32 u32CurrStep;
            public UInt32 u32TotalStep;
        }

        /// <summary>
        /// nLevel: 0x01000000 shows the item on screen, 0x02000000 stores it in the report
        /// database, the low 24 bits are the level.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_TEST_ITEM
        {
            public string lpActionName;
            public string lpName;
            public string lpBand;
            public string lpCond;
            public string lpUnit;
            public int nChannel;
            public SPAT_VALUE Value;
            public int result;
            /// <summary>
            /// Example: 0x03000005 is shown and stored at level 5, while 0x00000002 is neither
            /// shown nor stored, at level 2.
            /// </summary>
            public int nLevel;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_DUT_INFO
        {
            public string lpName;
            public string lpInfo;
        }

        /// <summary>
        /// repairCode: the 5-character repair code, ASCII, NUL-padded.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_TEST_RESULT
        {
            public UInt32 errCode;
            public string lpActionName;
            /// <summary>
            /// Decode with ASCII up to the first zero byte; only 5 of the 8 bytes carry characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] repairCode;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_SpatLib_Popup
        {
            public string lpActionName;
            public string lpMessage;
        }

        /// <summary>
        /// Data: an ANSI text, or the reason code 1 to 3 when the dump was terminated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATA_DUT_Event_Assert
        {
            public AssertState eState;
            /// <summary>
            /// Read it according to eState: Marshal.PtrToStringAnsi for text, or the pointer's
            /// integer value for a reason code.
            /// </summary>
            public IntPtr Data;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_DUT_Event_Port
        {
            public PortEvent PlugState;
            public string Name;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATA_DUT_Event_LossUpdate
        {
            public LOSS_MODE_E Mode;
            public RF_CABLE_LOSS_UNIT loss;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CALLBACKDATA_DUT_Event_CommonMessage
        {
            public string lpActionName;
            public string lpMessage;
        }

        /// <summary>
        /// Has no fields, so Marshal.SizeOf reports 1 and nothing is taken from lpData for this
        /// type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATA_DUT_Event_CustomizedData
        {
        }
    }
}
