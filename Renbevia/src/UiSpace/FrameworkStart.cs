using System.IO;
using System.Windows.Forms;
using Renbevia.ER;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// Starts the test framework's parts when the main window starts (after App.Instance.Init,
    /// before the window shows) and releases them when it has closed.
    /// </summary>
    internal static class FrameworkStart
    {
        /// <summary>
        /// False when the MES login program failed: the start ends there.
        /// </summary>
        internal static bool Init()
        {
            string seqPath = OptionHelper.Instance.SeqPath;
            MesHelper.Instance.Init();
            if (MesHelper.Instance.IsActived)
            {
                if (!MesHelper.Instance.LaunchLoginProcess())
                {
                    return false;
                }
                if (MesHelper.Instance.GetSeqPath())
                {
                    seqPath = MesHelper.Instance.SeqPath;
                }
                MesHelper.Instance.LanuchUploadProcess();
            }

            DutManagerHelper.Instance.Init();
            SpatlibHelp.Instance.Init();
            ErrorRepairHelper.Instance.Init();
            // Nothing reads the result but the helper itself (BVerifyRet).
            AuthenticationHelp.Instance.Init();
            AuthenticationHelp.Instance.VerifyFiles();

            if (!string.IsNullOrEmpty(seqPath))
            {
                // The framework reads the parsed sequence (pre-actions, project name) when a DUT
                // starts, so the file is parsed before the engine loads it.
                string msg = "";
                SeqParserHelper.Instance.LoadSeq(seqPath, ref msg);
                DutManagerHelper.Instance.LoadSeqFile(Path.Combine(Application.StartupPath, "App", "SpatLib"), seqPath);
            }
            return true;
        }

        internal static void Release()
        {
            DutManagerHelper.Instance.Release();
        }
    }
}
