/*
 * Loads UI plugins. It scans the UI\Plugin folder under the application's base directory for .dll
 * files, loads each one, and creates instances of the types that Func.IsLibValid accepts for the
 * workspace, trace or setting interface name. Workspace types also need a WorkspaceAttb; all of
 * them are kept and sorted by that attribute's ID. For trace and setting, each later match
 * replaces the earlier one. Plugins stays empty and the other two stay null until Init runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Global.GUIHelp;
using Renbevia.IUI;


namespace Renbevia.ServerHelp
{
    public class ProHelp
    {
        public static readonly ProHelp Instance = new ProHelp();
        public List<IUiWorkspace> Plugins = new List<IUiWorkspace>();
        public IUiTrace PluginUiTrace;
        public IUiSetting PluginUiSetting;

        private ProHelp()
        {
        }
        public void Init()
        {
            LoadAllPlugins();
        }



        public void LoadAllPlugins()
        {
            // Directory.GetFiles throws if the folder does not exist, and nothing here catches it.
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + @"\UI\Plugin\");
            foreach (var item in files)
            {
                string ext = Path.GetExtension(item);
                // The comparison is case-sensitive, so a file ending in ".DLL" is skipped.
                if (ext != ".dll")
                {
                    continue;
                }

                Assembly ss;
                try
                {
                    // An assembly that fails to load is skipped and the scan goes on to the next
                    // file.
                    ss = Assembly.UnsafeLoadFrom(item);
                }
                catch (Exception ex)
                {
                    continue;
                }
                // When some types of an assembly cannot be loaded, the ones that did load are
                // still used.
                Type[] tt;
                try
                {
                    tt = ss.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    tt = Array.FindAll(ex.Types, x => x != null);
                }
                foreach (var t in tt)
                {
                    if (Func.IsLibValid(t, "Renbevia.IUI.IUiWorkspace"))
                    {
                        try
                        {
                            object[] o = (t.GetCustomAttributes(typeof(WorkspaceAttb), false));
                            WorkspaceAttb wa = null;
                            foreach (var o1 in o)
                            {
                                if (o1 is WorkspaceAttb)
                                {
                                    wa = (WorkspaceAttb)o1;
                                    break;
                                }
                            }
                            if (wa != null)
                            {
                                // CreateInstance uses the type's public parameterless constructor.
                                // A null result is not added.
                                var p = (IUiWorkspace)ss.CreateInstance(t.FullName);

                                if (p != null)
                                {
                                    Plugins.Add(p);
                                    p.Attb = wa;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                    else if (Func.IsLibValid(t, "Renbevia.IUI.IUiTrace"))
                    {
                        try
                        {
                            PluginUiTrace = ss.CreateInstance(t.FullName) as IUiTrace;
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                    else if (Func.IsLibValid(t, "Renbevia.IUI.IUiSetting"))
                    {
                        try
                        {
                            PluginUiSetting = ss.CreateInstance(t.FullName) as IUiSetting;
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                }
            }

            // Sorts by ascending attribute ID; for example, IDs 3, 1, 2 give the order 1, 2, 3.
            Plugins.Sort((p1, p2) => p1.Attb.ID - p2.Attb.ID);
        }
    }
}
