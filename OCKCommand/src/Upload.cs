using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    /// <summary>
    /// Outbound only: takes no SendToRenbevia override, so a received Upload falls to the base CmdRx
    /// path.
    /// </summary>
    class Upload : OCKCommand
    {
        public Upload()
        {
            cmd = "Upload";

            // Forwards anything raised as UploadRequest out over the socket.
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(EventId.UploadRequest, new EventHandler<AppEventArgs>(SendOut));
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
