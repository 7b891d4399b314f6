// Stand-in for the maker's native SpatLib loader library (not available): it lists the libraries,
// functions and actions of the catalogue SpatLib.xml in the folder given to SP_LoadSpatLib, and
// hands them out in unmanaged memory as the structures of AppSpatLibImporter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using AppDllHelper;

namespace StandIn
{
    public static class SpatLib
    {
        private static List<IntPtr> _infos = new List<IntPtr>();
        private static List<IntPtr> _memory = new List<IntPtr>();
        private static List<IntPtr> _functions = new List<IntPtr>();

        public static bool SP_LoadSpatLib(string dir, IntPtr reserved)
        {
            SP_FreeSpatLib();
            dir = dir.Replace('\\', '/');
            string path = Path.Combine(dir, "SpatLib.xml");
            if (!File.Exists(path))
            {
                return false;
            }
            foreach (XElement library in XDocument.Load(path).Root.Elements("Library"))
            {
                string name = (string)library.Attribute("Name");
                AppSpatLibImporter.SPATLIB_INFO info = new AppSpatLibImporter.SPATLIB_INFO();
                info.LibaryName = Utf16(name);
                info.LibaryPath = Utf16(Path.Combine(dir, name + ".dll"));
                AppSpatLibImporter.SPAT_DATA data = new AppSpatLibImporter.SPAT_DATA();
                data.lpVendorInfo = Keep(Marshal.StringToHGlobalAnsi((string)library.Attribute("Vendor")));
                data.lpFileVersion = Keep(Marshal.StringToHGlobalAnsi((string)library.Attribute("Version")));
                List<XElement> functions = new List<XElement>(library.Elements("Function"));
                int functionSize = Marshal.SizeOf(typeof(AppSpatLibImporter.SPAT_FUNCTION));
                data.u32Count = (uint)functions.Count;
                data.lpFuncList = Keep(Marshal.AllocHGlobal(Math.Max(1, functionSize * functions.Count)));
                for (int i = 0; i < functions.Count; ++i)
                {
                    IntPtr pFunction = IntPtr.Add(data.lpFuncList, functionSize * i);
                    Marshal.StructureToPtr(Function(functions[i]), pFunction, false);
                    _functions.Add(pFunction);
                }
                info.lpData = Keep(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(AppSpatLibImporter.SPAT_DATA))));
                Marshal.StructureToPtr(data, info.lpData, false);
                IntPtr pInfo = Keep(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(AppSpatLibImporter.SPATLIB_INFO))));
                Marshal.StructureToPtr(info, pInfo, false);
                _infos.Add(pInfo);
            }
            return true;
        }

        public static int SP_GetSpatLibCount()
        {
            return _infos.Count;
        }

        public static IntPtr SP_GetSpatLibInfoByIndex(UInt32 index)
        {
            return index < _infos.Count ? _infos[(int)index] : IntPtr.Zero;
        }

        public static void SP_FreeSpatLib()
        {
            foreach (IntPtr pFunction in _functions)
            {
                Marshal.DestroyStructure(pFunction, typeof(AppSpatLibImporter.SPAT_FUNCTION));
            }
            foreach (IntPtr p in _memory)
            {
                Marshal.FreeHGlobal(p);
            }
            _functions.Clear();
            _memory.Clear();
            _infos.Clear();
        }

        private static AppSpatLibImporter.SPAT_FUNCTION Function(XElement function)
        {
            List<XElement> actions = new List<XElement>(function.Elements("Action"));
            int actionSize = Marshal.SizeOf(typeof(AppSpatLibImporter.SPAT_ACTION));
            AppSpatLibImporter.SPAT_FUNCTION result = new AppSpatLibImporter.SPAT_FUNCTION();
            result.lpFnName = (string)function.Attribute("Name");
            result.u32Count = (uint)actions.Count;
            result.lpActionList = Keep(Marshal.AllocHGlobal(Math.Max(1, actionSize * actions.Count)));
            for (int j = 0; j < actions.Count; ++j)
            {
                XElement action = actions[j];
                AppSpatLibImporter.SPAT_ACTION item = new AppSpatLibImporter.SPAT_ACTION();
                item.u32Version = (uint)action.Attribute("Version");
                item.lpClassName = Keep(Marshal.StringToHGlobalUni((string)action.Attribute("Class")));
                item.lpActionName = Keep(Marshal.StringToHGlobalUni((string)action.Attribute("Name")));
                item.lpDescription = Keep(Marshal.StringToHGlobalUni((string)action.Attribute("Description")));
                item.lpSubFnName = Keep(Marshal.StringToHGlobalUni((string)action.Attribute("SubFunction")));
                item.rc.u32ID = (uint)action.Attribute("RcId");
                item.rc.lpName = Keep(Marshal.StringToHGlobalAnsi((string)action.Attribute("RcName")));
                StringBuilder template = new StringBuilder();
                foreach (XElement param in action.Elements())
                {
                    template.Append(param.ToString(SaveOptions.DisableFormatting));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(template.ToString());
                item.rc.u32Size = (uint)bytes.Length;
                item.rc.lpData = Keep(Marshal.AllocHGlobal(Math.Max(1, bytes.Length)));
                Marshal.Copy(bytes, 0, item.rc.lpData, bytes.Length);
                Marshal.StructureToPtr(item, IntPtr.Add(result.lpActionList, actionSize * j), false);
            }
            return result;
        }

        private static byte[] Utf16(string text)
        {
            byte[] buffer = new byte[520];
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length - 2));
            return buffer;
        }

        private static IntPtr Keep(IntPtr p)
        {
            _memory.Add(p);
            return p;
        }
    }
}
