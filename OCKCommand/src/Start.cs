/*
 * Handles Start: incoming text becomes a StartReq, which is raised as StartRequest on the
 * Framework channel. A StartConfirm raised there is serialized and sent out as TxData.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    class Start : OCKCommand
    {
        public Start()
        {
            cmd = "Start";
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(EventId.StartConfirm, new EventHandler<AppEventArgs>(SendOut));
        }
        public override bool SendToRenbevia(string str)
        {
            StartReq req = JsonConvert.DeserializeObject<StartReq>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(this,
                new AppEventArgs(EventId.StartRequest,
                    null, EventState.Submitted, req, null));
            return true;
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
