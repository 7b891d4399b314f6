using System;
using System.IO;

namespace AppDllHelper
{
    /// <summary>
    /// The crash dump library App/CrashDump.dll: once installed, a crash of the process leaves a
    /// dump in the Dump folder of the program.
    /// </summary>
    public static class AppCrashImporter
    {
        public delegate bool InstallCrashDumpHandler(string dumpFolder);

        public static InstallCrashDumpHandler InstallCrashDump;

        public static void Import()
        {
            AppDllLoader.Bind(typeof(AppCrashImporter), "CrashDump.dll");
        }

        public static void CrashDump()
        {
            InstallCrashDump(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dump"));
        }
    }
}
