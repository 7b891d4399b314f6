/*
 * Handles Exit: incoming text becomes an ExitReq, which is raised as ExitRequest on the Framework
 * channel. An ExitConfirm raised there is serialized and sent out as TxData.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;
namespace OCKCommand
{
    class Exit : OCKCommand
    {
        public Exit()
        {
            cmd = "Exit";
            
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(EventId.ExitConfirm, new EventHandler<AppEventArgs>(SendOut));
        }
        public override bool SendToRenbevia(string str)
        {
            ExitReq req = JsonConvert.DeserializeObject<ExitReq>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(this,
                new AppEventArgs(EventId.ExitRequest,
                    null, EventState.Submitted, req, null));
            return true;
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
