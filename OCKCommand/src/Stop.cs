/*
 * Handles Stop. A StopConfirm raised on the Framework channel is serialized and sent out as
 * TxData. Incoming text is parsed into a StopCnf, which is raised as StopRequest with that object
 * as data.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    class Stop : OCKCommand
    {
        public Stop()
        {
            cmd = "Stop";
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(
                EventId.StopConfirm, new EventHandler<AppEventArgs>(SendOut));
        }
        public override bool SendToRenbevia(string str)
        {
            StopCnf cnf = JsonConvert.DeserializeObject<StopCnf>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].
                CallEvent(this, new AppEventArgs(
                    EventId.StopRequest, null, EventState.Submitted, cnf, null));
            return true;
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
