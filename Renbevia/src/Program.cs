/*
 * Starts the application: it fixes the working directory, adds the App folder to this process's
 * PATH, reads the processor address width over WMI and stops with exit code 2 if another instance
 * is running. It then extends the private assembly probing path and runs the startup steps in a
 * delegate that is called at once. That delegate reports failure by writing into the shared
 * globalInfo dictionary, which Main converts to its exit code: 1 when argument parsing fails,
 * otherwise 0.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.Option;
using Renbevia.Remote;
using Renbevia.UiSpace;

namespace Renbevia
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Dictionary<string, object> globalInfo = new Dictionary<string, object>();
            // Stored boxed as UInt32; the unboxing cast on return only works if every writer also
            // stores a UInt32.
            globalInfo["returnValue"] = (UInt32)0;

            //设置为WorkDir
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            // Only the process environment changes, so native libraries in the App folder can be
            // found by later loads.
            SetPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App"));

            ConnectionOptions options = new ConnectionOptions();
            ManagementScope scope = new ManagementScope(@"\\localhost", options);
            ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection retObjectCollection = searcher.Get();
            string addressWidth = null;
            // With several processors the last reported value wins; with none, addressWidth stays
            // null.
            foreach (ManagementObject managementObject in retObjectCollection)
            {
                addressWidth = managementObject["AddressWidth"].ToString();
            }
            
            // The exit code 2 is returned before any UI or startup code runs.
            if (!(Instance.IsFirst("Renbevia")))
            {
                MessageBox.Show("Renbevia is already run!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 2;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //引用程序集
            var contextPrivateBinPath = typeof(AppDomainSetup).GetMethod("UpdateContextProperty", BindingFlags.Static | BindingFlags.NonPublic); // use .NET 2.0 method in .NET 4.0
            var fusionContext = typeof(AppDomain).GetMethod("GetFusionContext", BindingFlags.Instance | BindingFlags.NonPublic);
            // Adds the UI subfolders to the private probing path through non-public framework
            // methods, so assemblies there resolve; this must run before the handler below first
            // touches types from those folders.
            // Mono has no such methods (null); there every assembly is in the output root or loaded by path.
            if (contextPrivateBinPath != null && fusionContext != null)
                contextPrivateBinPath.Invoke(null, new[] { fusionContext.Invoke(AppDomain.CurrentDomain, null), "PRIVATE_BINPATH", "UI\\Global;UI\\SDK;UI\\Interface;UI\\Service;UI\\Plugin;UI\\UI;UI\\SocketServer;" }); // *** here is the magic ***

            // The delegate is called synchronously with null sender and args, so Main returns only
            // after startup ends.
            EventHandler eventHandler = null;
            eventHandler = new EventHandler(delegate
            {
                Global.GUIHelp.App.GlobalInfo = globalInfo;
                Global.GUIHelp.App.CmdLine = true;
                AppDllHelper.AppCrashImporter.Import();
                AppDllHelper.AppCrashImporter.CrashDump();  

                Renbevia.Option.OptionHelper.Instance.AddressWidth = addressWidth;
                Renbevia.Option.OptionHelper.Instance.Version = Func.GetAssemblyVer(Assembly.GetExecutingAssembly());
                Renbevia.Option.OptionHelper.Instance.CmdLine = Global.GUIHelp.App.CmdLine;
                string skinPath = "";
                // Options must load first because the language and other settings below are read
                // from them.
                Renbevia.Option.OptionHelper.Instance.Init(ref skinPath);

                LanguageHelp.Instance.Language = Renbevia.Option.OptionHelper.Instance.Language;
                LanguageHelp.Instance.Init();
                Renbevia.UiSpace.UiHelp.Instance.Init();

                Global.GUIHelp.App.Instance.Init();

                Global.GUIHelp.App.StartupPath = Application.StartupPath;
                Global.GUIHelp.App.ResPath = Global.GUIHelp.App.StartupPath + "/UI/_res";

                //解析参数
                if (!RemoteCenter.Instance.Init(args))
                {
                    // Exit code 1 signals rejected arguments; the UI is released before leaving
                    // the delegate.
                    globalInfo["returnValue"] = (UInt32)1;
                    UiHelp.Instance.Release(false);
                    
                    return;
                }
                UiHelp.Instance.Start();
            });
            eventHandler(null, null);

            // Unboxes the stored UInt32 and converts it to the process exit code.
            return (int)(UInt32)globalInfo["returnValue"];
        }

        static void SetPath(string pathValue)
        {
            var envPath = System.Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Machine);
            // Mono has no machine-level PATH (null); there the App libraries are loaded by path.
            if (envPath == null)
                return;
            // Entries are compared as exact, case-sensitive strings against the machine PATH only.
            var itens = envPath.Split(';');
            var existis = false;
            foreach (var iten in itens)
            {
                if (iten == pathValue)
                    existis = true;
            }
            // The process PATH becomes the machine value plus the folder, e.g. "C:\A;C:\B" with
            // "D:\x\App" gives "C:\A;C:\B;D:\x\App", so entries that came only from the user PATH
            // are not in the result.
            if (!existis)
                System.Environment.SetEnvironmentVariable("PATH", envPath + ";" + pathValue, EnvironmentVariableTarget.Process);
        }
    }
}
