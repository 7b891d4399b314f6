using System;

namespace AppDllHelper
{
    /// <summary>
    /// The trace log library App/ISpLog.dll: a log is created as a handle, opened on a file,
    /// written line by line, closed and freed. Import binds the fields below to it.
    /// </summary>
    public static class AppISpLogImporter
    {
        public delegate IntPtr LogCreateHandler();
        public delegate bool LogOpenHandler(IntPtr hLog, string path);
        public delegate void LogWriteHandler(IntPtr hLog, int level, string text);
        public delegate void LogCloseHandler(IntPtr hLog);
        public delegate void LogFreeHandler(IntPtr hLog);

        public static LogCreateHandler LogCreate;
        public static LogOpenHandler LogOpen;
        public static LogWriteHandler LogWrite;
        public static LogCloseHandler LogClose;
        public static LogFreeHandler LogFree;

        public static void Import()
        {
            AppDllLoader.Bind(typeof(AppISpLogImporter), "ISpLog.dll");
        }
    }
}
