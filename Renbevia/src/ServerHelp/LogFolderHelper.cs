/*
 * Manages one DUT's log folder: setting Dir creates it, Move renames it, AddFile copies files into
 * it and OpenTrace opens its Trace.Log. Release decides the folder's fate at the end of a run. A
 * run that never started, or a passing run with DeleteLogs on, has its folder removed. Otherwise
 * PackageLogs compresses it on a background thread with 7z.exe and removes the folder once the
 * archive is written. _dir is the shared state: Delete empties it on success and Move updates it,
 * so later calls act on the new place or do nothing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Renbevia.ISpLog;
using Renbevia.Option;

namespace Renbevia.ServerHelp
{
    class LogFolderHelper
    {
        /// <summary>
        /// Setting creates the folder immediately if it is missing.
        /// </summary>
        internal string Dir
        {
            get
            {
                return _dir;
            }
            set
            {
                _dir = value;
                if (!Directory.Exists(_dir))
                {
                    Directory.CreateDirectory(_dir);
                }
            }
        }

        internal bool Pass
        {
            get
            {
                return _pass;
            }
            set
            {
                _pass = value;
            }
        }

        internal bool Started
        {
            get
            {
                return _started;
            }
            set
            {
                _started = value;
            }
        }

        internal DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        internal LogFolderHelper(int id)
        {
            _id = id;
        }

        /// <summary>
        /// If no case applies, the folder stays in place. The zip thread reads _dir when it runs,
        /// not when it is started.
        /// </summary>
        internal void Release()
        {
            if (!_started)
            {
                Delete();
                return;
            }

            if (Pass && OptionHelper.Instance.DeleteLogs)
            {
                Delete();
                return;
            }

            if (OptionHelper.Instance.PackageLogs)
            {
                new Thread(delegate() { Zip(); }).Start();
            }
        }

        /// <summary>
        /// An example of the space replacement is "Logs\Dut 1 pass" becoming "Logs\Dut_1_pass". If
        /// the target is the current folder (full paths, trailing separators and case ignored),
        /// nothing happens. An existing target folder is deleted with its contents before the move,
        /// and any exception leaves _dir at the old path.
        /// </summary>
        internal void Move(string path)
        {
            if (string.IsNullOrEmpty(_dir))
            {
                return;
            }

            if (!Directory.Exists(_dir))
            {
                return;
            }

            // Spaces in the new folder's own name are replaced with underscores.
            path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path).Replace(" ", "_"));

            try
            {
                if (string.Equals(Path.GetFullPath(path).TrimEnd('\\', '/'), Path.GetFullPath(_dir).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
                DirectoryInfo dir = new DirectoryInfo(_dir);
                dir.MoveTo(path);
            }
            catch (Exception)
            {
                return;
            }

            _dir = path;
        }

        /// <summary>
        /// Copies under the same file name, overwriting. The source is deleted only after the copy
        /// succeeds, and errors are swallowed.
        /// </summary>
        internal void AddFile(string filePath, bool deleteSource)
        {
            if (string.IsNullOrEmpty(_dir))
            {
                return;
            }

            if (!Directory.Exists(_dir))
            {
                return;
            }

            try
            {
                File.Copy(filePath, _dir + "\\" + Path.GetFileName(filePath), true);
                if (deleteSource)
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// _dir is cleared only after a successful delete; on failure it keeps the old path.
        /// </summary>
        private void Delete()
        {
            if (string.IsNullOrEmpty(_dir))
            {
                return;
            }

            if (!Directory.Exists(_dir))
            {
                return;
            }

            try
            {
                Directory.Delete(_dir, true);
            }
            catch (Exception)
            {
                return;
            }
            _dir = string.Empty;
        }

        /// <summary>
        /// The archive sits beside the folder as "&lt;folder&gt;.zip"; the folder is deleted only
        /// when 7z exits with code 0.
        /// </summary>
        private void Zip()
        {
            if (Try7Zip(_dir, _dir + ".zip"))
            {
                Delete();
            }
        }

        /// <summary>
        /// The tool path resolves against the current working directory, with a subfolder named by
        /// AddressWidth. WaitForExit has no timeout, so the thread blocks until 7z ends. A nonzero
        /// exit or any exception is logged as ERROR for this DUT and returns false.
        /// </summary>
        private bool Try7Zip(string floderPath, string zipPath)
        {
            bool retVal = false;
            ProcessStartInfo start = new ProcessStartInfo();
            Process p = new Process();

            try
            {
                //定义传递给ProcessStartInfo 实例的字符串参数；这将指示被调用进程的开始信息

                string argument = string.Format("a -tzip \"{0}\" \"{1}\"", zipPath, floderPath);
                start.FileName = Path.GetFullPath(string.Format("./UI/_res/tools/7zip/{0}/7z.exe", OptionHelper.Instance.AddressWidth));

                start.Arguments = argument;

                start.CreateNoWindow = true;//是否在新窗口中启动该进程的值

                start.WindowStyle = ProcessWindowStyle.Hidden;//表示Windows应用程序启动时所处窗口状态的值

                p.StartInfo = start;

                p.Start();

                p.WaitForExit();

                if (p.HasExited)           //获取一个值，该值指示关联的进程是否已经终止
                {
                    if (p.ExitCode == 0)        //获取该进程终止时指定的值
                    {
                        retVal = true;
                    }
                    else
                    {
                        DutManagerHelper.Instance.DutHelper[_id].ISpLogHelper.WriteLog(string.Format("Compression File Fail! ExitCode = {0}", p.ExitCode),ISpLogHelper.LogLevel.ERROR);
                    }
                }
            }
            catch (Exception e)
            {
                DutManagerHelper.Instance.DutHelper[_id].ISpLogHelper.WriteLog(string.Format("Compression File Exception! Message = {0}", e.Message),ISpLogHelper.LogLevel.ERROR);
            }
            finally
            {
                p.Dispose();        //释放由Component使用的所有资源
                p.Close();          //类似Dispose方法
            }

            return retVal;
        }

        /// <summary>
        /// Returns silently unless the folder and its Trace.Log exist.
        /// </summary>
        internal void OpenTrace()
        {
            if (string.IsNullOrEmpty(_dir))
            {
                return;
            }

            if (!Directory.Exists(_dir))
            {
                return;
            }

            if (!File.Exists(_dir + "\\Trace.Log"))
            {
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo("Notepad.exe", _dir + "\\Trace.Log");
            Process.Start(psi);
        }

        private string _dir;
        private bool _pass;
        /// <summary>
        /// Index into DutManagerHelper.Instance.DutHelper for error logging.
        /// </summary>
        private int _id;
        private bool _started;

        private DateTime _time;
    }
}
