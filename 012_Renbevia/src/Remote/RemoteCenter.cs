using System;
using System.IO;
using Global.GUIHelp;

namespace Renbevia.Remote
{
    /// <summary>
    /// The command line and the remote controls. No argument starts normally; one argument
    /// naming an existing .SEQ file starts in sequence-file mode and, once the window is up,
    /// raises LoadSeqExternal on channel 0 with the file's path. Anything else is refused.
    /// </summary>
    public class RemoteCenter
    {
        public static readonly RemoteCenter Instance = new RemoteCenter();

        private RemoteCenter()
        {
        }

        public string SeqFile { get; private set; }

        public bool Init(string[] args)
        {
            if (args.Length > 1)
                return false;
            if (args.Length == 1)
            {
                if (!string.Equals(Path.GetExtension(args[0]), ".SEQ", StringComparison.OrdinalIgnoreCase) || !File.Exists(args[0]))
                    return false;
                SeqFile = Path.GetFullPath(args[0]);
                App.SeqFileMode = true;
                App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.UI_READY, OnUiReady);
            }
            return true;
        }

        private void OnUiReady(object sender, AppEventArgs e)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.LoadSeqExternal, null, EventState.Request, SeqFile));
        }
    }
}
