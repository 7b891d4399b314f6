/*
 * Groups the per-DUT helpers, all built from one zero-based id, so each DUT gets its own task,
 * task data, log folder and report database objects. Callers construct it, call Init before use,
 * and call Release when done. Init starts the helpers, opens a trace log in a new folder under the
 * configured log root, and points the log folder helper and the NV object at that folder.
 */
using System;
using System.IO;
using Renbevia.ISpLog;
using Renbevia.ServerHelp;
using Renbevia.Option;

namespace Renbevia.Framework
{
    internal class DutHelper
    {
        private FrameworkTask _frameworkTask;
        internal FrameworkTask FrameworkTask { get { return _frameworkTask; } }

        private ISpLogHelper _iSpLogHelper;
        internal ISpLogHelper ISpLogHelper { get { return _iSpLogHelper; } }

        private NV _nv;
        internal NV Nv { get { return _nv; } }

        private FrameworkTaskData _frameworkTaskData;
        internal FrameworkTaskData FrameworkTaskData { get { return _frameworkTaskData; } }

        private LogFolderHelper _logFolderHelper;
        /// <summary>
        /// A second log folder helper, set only through LogFolderHelper_Previous; Release frees it
        /// too when it is not null.
        /// </summary>
        private LogFolderHelper _logFolderHelper_previous;
        internal LogFolderHelper LogFolderHelper { get { return _logFolderHelper; } set { _logFolderHelper = value; } }
        internal LogFolderHelper LogFolderHelper_Previous { get { return _logFolderHelper_previous; } set { _logFolderHelper_previous = value; } }

        private ReportDbHelper _reportDbHelper;
        internal ReportDbHelper ReportDbHelper { get { return _reportDbHelper; } }

        private String _reportFileName;
        internal String ReportFileName { get { return _reportFileName; } set { _reportFileName = value; } }

        /// <summary>
        /// Zero-based index passed to every helper; the log path shows it plus one.
        /// </summary>
        private Int32 _id;

        internal DutHelper(Int32 id)
        {
            _id = id;
            _frameworkTask = new FrameworkTask(_id);
            _frameworkTaskData = new FrameworkTaskData(_id);
            _logFolderHelper = new LogFolderHelper(_id);
            _reportDbHelper = new ReportDbHelper(_id);
            _iSpLogHelper = new ISpLogHelper();
            _nv = new NV();
        }

        /// <summary>
        /// Must run after construction and before any log or NV use, because the trace file and its
        /// folder are assigned only here.
        /// </summary>
        internal void Init()
        {
            _iSpLogHelper.Init();
            _reportDbHelper.Init();
            _frameworkTaskData.Init();
            _frameworkTask.Init();

            string date = DateTime.Now.ToString("yyyy_MM_dd");
            string time = DateTime.Now.ToString("HH_mm_ss");
            // For id 0 this gives LogPath\Log\<date>\DUT1\<date>_<time>\Trace.Log, so each run's
            // folder is named by its start time to the second.
            string path = Path.Combine(OptionHelper.Instance.LogPath, string.Format("Log\\{0}\\DUT{1}\\{0}_{2}\\Trace.Log", date, _id + 1, time));
            _iSpLogHelper.Open(path);
            // The log folder helper and NV both get the folder that holds Trace.Log, not the file
            // path.
            _logFolderHelper.Dir = Path.GetDirectoryName(path);
            _nv.Path = Path.GetDirectoryName(path);
        }

        internal void Release()
        {
            // Tasks are released first, and the log is closed before its helper is released.
            _frameworkTask.Release();
            _frameworkTaskData.Release();
            _iSpLogHelper.Close();
            _iSpLogHelper.Release();
            _reportDbHelper.Release();
            // Both log folder helpers can be replaced through their setters, including with null,
            // so each is checked before release.
            if (_logFolderHelper != null)
            {
                _logFolderHelper.Release();
            }
            if (_logFolderHelper_previous != null)
            {
                _logFolderHelper_previous.Release();
            }
        }
    }
}
