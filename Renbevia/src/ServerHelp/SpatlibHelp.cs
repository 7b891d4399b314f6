/*
 * Loads the native SpatLib libraries from the application's App\SpatLib folder, copies each
 * library's description into managed structs, then unloads them. Data flows from SPATLIB_INFO
 * through SPAT_DATA, SPAT_FUNCTION and SPAT_ACTION into SpatInfo, SpatFunc, SpatAction and SpatRc,
 * which are kept in the singleton's SpatInfoLst. Init is meant to run once: the list is never
 * cleared, so a second call appends every library again. Release frees and releases the importer,
 * and calls SP_FreeSpatLib only when that member is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AppDllHelper;
using Global.GUIHelp;

namespace Renbevia.ServerHelp
{
    public class SpatlibHelp
    {
        /// <summary>
        /// Resource block of one action; data holds the text decoded from the native raw bytes, or
        /// stays null when decoding failed.
        /// </summary>
        public struct SpatRc
        {
            public UInt32 id;
            public String name;
            public String data;
            public IntPtr dataTemp;
        }

        public struct SpatAction
        {
            public UInt32 version;
            public String className;
            public String actionName;
            public String description;
            public String subFunctionName;
            public SpatRc rc;
        }
        
        public struct SpatFunc
        {
            public String funcName;
            public List<SpatAction> actionList;
        };

        public struct SpatData
        {
            public String fileVersion;
            public String vendorInfo;
            public List<SpatFunc> funcList;
        };

        public struct SpatInfo
        {
            public SpatData data;
            public String LibaryName;
            public String LibaryPath; 
        };

        /// <summary>
        /// Filled only by Init, in native index order. A library with no functions still gets an
        /// entry, with an empty function list.
        /// </summary>
        public List<SpatInfo> SpatInfoLst = new List<SpatInfo>();

        /// <summary>
        /// Single shared instance; the private constructor keeps any other instance from being
        /// created.
        /// </summary>
        public static readonly SpatlibHelp Instance = new SpatlibHelp();

        private SpatlibHelp()
        {
        }

        public void Init()
        {
            // Import comes before any SP_ call. The SP_ members are invoked like delegates, and
            // Release tests SP_FreeSpatLib against null.
            AppSpatLibImporter.Import();
            if (!AppSpatLibImporter.SP_LoadSpatLib(System.Windows.Forms.Application.StartupPath + "\\App\\SpatLib", IntPtr.Zero))
            {
                // A failed load throws before anything is added to SpatInfoLst.
                throw new Exception(String.Format("SP_LoadSpatLib failed!"));
            }
            // port_count holds the library count. A count of zero leaves the list unchanged and
            // goes straight to unloading.
            Int32 port_count = AppSpatLibImporter.SP_GetSpatLibCount();
            for (int i = 0; i < port_count; ++i)
            {
                SpatInfoLst.Add(ParserInfo(GetSpatLibInfoByIndex(i)));
            }
            // Every string has already been copied into managed memory, so the list stays usable
            // after the native library is freed and the importer released.
            AppSpatLibImporter.SP_FreeSpatLib();
            AppSpatLibImporter.Release();
        }

        public void Release()
        {
            if (AppSpatLibImporter.SP_FreeSpatLib != null)
            {
                AppSpatLibImporter.SP_FreeSpatLib();
            }
            AppSpatLibImporter.Release();
        }

        private AppSpatLibImporter.SPATLIB_INFO GetSpatLibInfoByIndex(int index)
        {
            IntPtr pName = AppSpatLibImporter.SP_GetSpatLibInfoByIndex((UInt32)index);
            // Copies the native structure at the returned pointer into a managed SPATLIB_INFO
            // value.
            AppSpatLibImporter.SPATLIB_INFO info = (AppSpatLibImporter.SPATLIB_INFO)Marshal.PtrToStructure(pName, typeof(AppSpatLibImporter.SPATLIB_INFO));
            return info;
        }

        /// <summary>
        /// Walks the native arrays by fixed stride: function i is at lpFuncList + i ×
        /// sizeof(SPAT_FUNCTION), and actions are found the same way.
        /// </summary>
        private SpatInfo ParserInfo(AppSpatLibImporter.SPATLIB_INFO input)
        {
            // Marshal.SizeOf gives the unmanaged size, which is the stride of the native arrays.
            // For example, if SPAT_ACTION is 16 bytes, action 2 is read at lpActionList + 32.
            Int32 functionSize = Marshal.SizeOf(typeof(AppSpatLibImporter.SPAT_FUNCTION));
            Int32 actionSize = Marshal.SizeOf(typeof(AppSpatLibImporter.SPAT_ACTION));
            SpatInfo info = new SpatInfo();
            // Strings come in four forms. The library name and path are Unicode byte buffers;
            // vendor, version and rc name are ANSI pointers; action texts are UTF-16 pointers; and
            // rc data is a UTF-8 buffer of u32Size bytes.
            info.LibaryName = Func.ByteToString(input.LibaryName, System.Text.Encoding.Unicode);
            info.LibaryPath = Func.ByteToString(input.LibaryPath, System.Text.Encoding.Unicode);
            AppSpatLibImporter.SPAT_DATA spatData = (AppSpatLibImporter.SPAT_DATA)Marshal.PtrToStructure(input.lpData, typeof(AppSpatLibImporter.SPAT_DATA));
            info.data.vendorInfo = Marshal.PtrToStringAnsi(spatData.lpVendorInfo);
            info.data.fileVersion = Marshal.PtrToStringAnsi(spatData.lpFileVersion);
            info.data.funcList = new List<SpatFunc>();
            // A u32Count of zero gives an empty function list, and the same holds for each
            // function's action count.
            for (int i = 0; i < spatData.u32Count; ++i)
            {
                AppSpatLibImporter.SPAT_FUNCTION spatFunc = (AppSpatLibImporter.SPAT_FUNCTION)Marshal.PtrToStructure(IntPtr.Add(spatData.lpFuncList, functionSize * i), typeof(AppSpatLibImporter.SPAT_FUNCTION));
                SpatFunc func = new SpatFunc();
                func.funcName = spatFunc.lpFnName;
                func.actionList = new List<SpatAction>();
                for (int j = 0; j < spatFunc.u32Count; ++j)
                {
                    AppSpatLibImporter.SPAT_ACTION spatAction = (AppSpatLibImporter.SPAT_ACTION)Marshal.PtrToStructure(IntPtr.Add(spatFunc.lpActionList, actionSize * j), typeof(AppSpatLibImporter.SPAT_ACTION));
                    SpatAction action = new SpatAction();
                    action.className = Marshal.PtrToStringUni(spatAction.lpClassName);
                    action.actionName = Marshal.PtrToStringUni(spatAction.lpActionName);
                    action.description = Marshal.PtrToStringUni(spatAction.lpDescription);
                    action.subFunctionName = Marshal.PtrToStringUni(spatAction.lpSubFnName);
                    action.version = spatAction.u32Version;
                    action.rc.name = Marshal.PtrToStringAnsi(spatAction.rc.lpName);
                    action.rc.id = spatAction.rc.u32ID;
                    // A decoding failure only shows a toast. The action is still added with
                    // rc.data left null, and parsing goes on with the next action.
                    try
                    {
                        action.rc.data = Func.RowDataIntPtrToString(spatAction.rc.lpData, (Int32)spatAction.rc.u32Size, System.Text.Encoding.UTF8);

                    }
                    catch (Exception ex)
                    {
                        String message = String.Format("spatAction.rc.data is invalid! ({0})", ex.Message);
                        Toast.MakeText(message);
                    }
                    func.actionList.Add(action);
                }
                info.data.funcList.Add(func);
            }
            return info;
        }
    }
}
