using System;
using System.IO;
using Renbevia.Option;

namespace Renbevia.ISpLog
{
    /// <summary>
    /// The process trace log (App.Instance.Log): Log/Renbevia_&lt;date&gt;.Log under the log path,
    /// open from Init to Release.
    /// </summary>
    public class ISpLogExtend : ISpLogHelper
    {
        public new void Init()
        {
            base.Init();
            Open(Path.Combine(OptionHelper.Instance.LogPath, "Log", "Renbevia_" + DateTime.Now.ToString("yyyy_MM_dd") + ".Log"));
            WriteLog("Renbevia R" + OptionHelper.Instance.Version + " started.", LogLevel.Debug);
        }

        public new void Release()
        {
            Close();
            base.Release();
        }
    }
}
