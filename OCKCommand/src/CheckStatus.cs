/*
 * Handles CheckStatus in both directions. Incoming text is parsed into a CheckStatusReq and raised
 * as CheckStatusRequest on the Framework channel. A CheckStatusConfirm raised on that channel is
 * serialized and passed on as TxData.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    class CheckStatus : OCKCommand
    {
        public CheckStatus()
        {
            // The bare EventId here is this namespace's enum, not Global.GUIHelp.EventId.
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(
                EventId.CheckStatusConfirm, new EventHandler<AppEventArgs>(SendOut));
            cmd = "CheckStatus";
        }
        public override bool SendToRenbevia(string str)
        {
            // Only cmd is read; Json.NET skips any other members in the text.
            CheckStatusReq req = JsonConvert.DeserializeObject<CheckStatusReq>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(this,
                new AppEventArgs(
                        EventId.CheckStatusRequest,
                        null, 
                        EventState.Submitted, 
                        req, null));
            return true;
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
