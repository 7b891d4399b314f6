// Stand-in for the maker's native trace log library ISpLog (not available): a managed assembly
// whose public static methods carry the library's function names, bound by
// AppDllHelper.AppISpLogImporter.Import(). It writes the trace log as a text file, one line per
// entry: "yyyy-MM-dd HH:mm:ss.fff [Level] text".
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ISpLogStandIn
{
    public static class ISpLog
    {
        private static readonly string[] Levels = { "Debug", "Warn", "ERROR" };
        private static readonly Dictionary<IntPtr, StreamWriter> Logs = new Dictionary<IntPtr, StreamWriter>();
        private static int _next;

        public static IntPtr LogCreate()
        {
            lock (Logs)
            {
                IntPtr h = new IntPtr(++_next);
                Logs[h] = null;
                return h;
            }
        }

        /// <summary>
        /// Starts the log file at path (a Windows path with '\' is taken as well), closing the one
        /// before; its folder is created.
        /// </summary>
        public static bool LogOpen(IntPtr hLog, string path)
        {
            lock (Logs)
            {
                if (!Logs.ContainsKey(hLog))
                    return false;
                LogClose(hLog);
                try
                {
                    path = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    Logs[hLog] = new StreamWriter(path, true, new UTF8Encoding(false)) { AutoFlush = true };
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static void LogWrite(IntPtr hLog, int level, string text)
        {
            lock (Logs)
            {
                StreamWriter writer;
                if (!Logs.TryGetValue(hLog, out writer) || writer == null)
                    return;
                string name = level >= 0 && level < Levels.Length ? Levels[level] : level.ToString();
                writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, name, text);
            }
        }

        public static void LogClose(IntPtr hLog)
        {
            lock (Logs)
            {
                StreamWriter writer;
                if (Logs.TryGetValue(hLog, out writer) && writer != null)
                {
                    writer.Dispose();
                    Logs[hLog] = null;
                }
            }
        }

        public static void LogFree(IntPtr hLog)
        {
            lock (Logs)
            {
                LogClose(hLog);
                Logs.Remove(hLog);
            }
        }
    }
}
