using System;
using System.IO;
using Global.GUIHelp;
using Renbevia.Option;

namespace Renbevia.Remote
{
    /// <summary>
    /// The command line and the remote controls. No argument starts normally; one argument
    /// naming an existing .SEQ file starts in sequence-file mode and, once the window is up,
    /// loads it into the engine and raises LoadSeqExternal on channel 0 with the file's path. Anything else is refused.
    /// An accepted start joins the robot protocol server (Remote) once, and starts it when the
    /// SocketServer option is on: Remote itself only follows later changes of the option.
    /// With the OckRemote option on it joins the OCK remote control, which connects to the OCK
    /// controller once the window is up.
    /// </summary>
    public class RemoteCenter
    {
        public static readonly RemoteCenter Instance = new RemoteCenter();

        private bool _remote;

        private RemoteCenter()
        {
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.UI_READY, OnUiReady);
        }

        public string SeqFile { get; private set; }

        public bool Init(string[] args)
        {
            SeqFile = null;
            App.SeqFileMode = false;
            if (args.Length > 1)
                return false;
            if (args.Length == 1)
            {
                if (!string.Equals(Path.GetExtension(args[0]), ".SEQ", StringComparison.OrdinalIgnoreCase) || !File.Exists(args[0]))
                    return false;
                SeqFile = Path.GetFullPath(args[0]);
                App.SeqFileMode = true;
            }
            if (!_remote)
            {
                _remote = true;
                global::Remote.Remote.Instance.Init();
                if (OptionHelper.Instance.SocketServer)
                    global::Remote.Remote.Instance.StartSocketServer();
            }
            if (OptionHelper.Instance.OckRemote)
                global::OCKRemote.OCKRemote.Instance().init();
            return true;
        }

        private void OnUiReady(object sender, AppEventArgs e)
        {
            if (SeqFile != null)
            {
                // The engine runs the sequence of the command line; the editor shows it.
                Renbevia.ServerHelp.DutManagerHelper.Instance.LoadSeqFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App", "SpatLib"), SeqFile);
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.LoadSeqExternal, null, EventState.Request, SeqFile));
            }
        }
    }
}
