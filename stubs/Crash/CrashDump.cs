// Stand-in for the maker's native crash dump library (not available): a managed assembly whose
// public static method carries the library's function name, bound by
// AppDllHelper.AppCrashImporter.Import(). Instead of a memory dump it writes a dump note (time,
// process, exception) to <dumpFolder>/<process>_<time>.txt when the process dies of an
// unhandled exception.
using System;
using System.Diagnostics;
using System.IO;

namespace CrashDumpStandIn
{
    public static class CrashDump
    {
        private static string _folder;

        public static bool InstallCrashDump(string dumpFolder)
        {
            if (_folder == null)
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            _folder = dumpFolder;
            return true;
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                string name = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                Directory.CreateDirectory(_folder);
                string file = Path.Combine(_folder, string.Format("{0}_{1:yyyyMMdd_HHmmss}.txt", name, DateTime.Now));
                File.WriteAllText(file, string.Format("Time: {0:yyyy-MM-dd HH:mm:ss}\r\nProcess: {1} ({2})\r\nTerminating: {3}\r\n\r\n{4}\r\n",
                    DateTime.Now, name, Process.GetCurrentProcess().Id, e.IsTerminating, e.ExceptionObject));
            }
            catch (Exception)
            {
            }
        }
    }
}
