using System;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    /// <summary>
    /// The step library loader: it loads the SpatLib libraries of a folder and hands out, per
    /// library, its functions and their actions with each action's parameter template (rc).
    /// </summary>
    public static class AppSpatLibImporter
    {
        public delegate bool SP_LoadSpatLibProc(string dir, IntPtr reserved);
        public delegate int SP_GetSpatLibCountProc();
        public delegate IntPtr SP_GetSpatLibInfoByIndexProc(UInt32 index);
        public delegate void SP_FreeSpatLibProc();

        public static SP_LoadSpatLibProc SP_LoadSpatLib;
        public static SP_GetSpatLibCountProc SP_GetSpatLibCount;
        public static SP_GetSpatLibInfoByIndexProc SP_GetSpatLibInfoByIndex;
        public static SP_FreeSpatLibProc SP_FreeSpatLib;

        public static void Import()
        {
            AppDllLoader.Bind(typeof(AppSpatLibImporter), "SpatLib.dll");
        }

        public static void Release()
        {
            AppDllLoader.Unbind(typeof(AppSpatLibImporter));
        }

        /// <summary>
        /// LibaryName and LibaryPath: UTF-16, NUL-terminated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SPATLIB_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 520)]
            public byte[] LibaryName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 520)]
            public byte[] LibaryPath;
            public IntPtr lpData;
        }

        /// <summary>
        /// lpVendorInfo and lpFileVersion: ANSI; lpFuncList: u32Count SPAT_FUNCTION in a row.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SPAT_DATA
        {
            public IntPtr lpVendorInfo;
            public IntPtr lpFileVersion;
            public UInt32 u32Count;
            public IntPtr lpFuncList;
        }

        /// <summary>
        /// lpActionList: u32Count SPAT_ACTION in a row.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SPAT_FUNCTION
        {
            public string lpFnName;
            public UInt32 u32Count;
            public IntPtr lpActionList;
        }

        /// <summary>
        /// The action's resource: lpName ANSI, lpData u32Size bytes of UTF-8 text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SPAT_RC
        {
            public UInt32 u32ID;
            public IntPtr lpName;
            public IntPtr lpData;
            public UInt32 u32Size;
        }

        /// <summary>
        /// The four names are UTF-16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SPAT_ACTION
        {
            public UInt32 u32Version;
            public IntPtr lpClassName;
            public IntPtr lpActionName;
            public IntPtr lpDescription;
            public IntPtr lpSubFnName;
            public SPAT_RC rc;
        }
    }
}
