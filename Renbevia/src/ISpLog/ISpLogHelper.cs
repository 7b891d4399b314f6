using System;
using AppDllHelper;

namespace Renbevia.ISpLog
{
    /// <summary>
    /// A trace log of the ISpLog library (AppISpLogImporter must be imported): Init creates it,
    /// Open starts a file (closing the one before), WriteLog adds a line, Close ends the file and
    /// Release frees the log. Handle is what the test engine writes its own lines to. Calls on a
    /// log that is not created or not open do nothing.
    /// </summary>
    public class ISpLogHelper
    {
        public enum LogLevel
        {
            Debug,
            Warn,
            ERROR
        }

        private IntPtr _handle = IntPtr.Zero;

        public IntPtr Handle
        {
            get { return _handle; }
        }

        public void Init()
        {
            if (_handle == IntPtr.Zero)
                _handle = AppISpLogImporter.LogCreate();
        }

        public bool Open(string path)
        {
            if (_handle == IntPtr.Zero)
                return false;
            return AppISpLogImporter.LogOpen(_handle, path);
        }

        public void WriteLog(string text, LogLevel level)
        {
            if (_handle != IntPtr.Zero)
                AppISpLogImporter.LogWrite(_handle, (int)level, text);
        }

        public void Close()
        {
            if (_handle != IntPtr.Zero)
                AppISpLogImporter.LogClose(_handle);
        }

        public void Release()
        {
            if (_handle == IntPtr.Zero)
                return;
            AppISpLogImporter.LogFree(_handle);
            _handle = IntPtr.Zero;
        }
    }
}
