/*
 * Handles PowerOn the same way as PowerOff. A PowerOnRequest raised on the Framework channel is
 * serialized and sent out. Incoming text is parsed as a PowerOnCnf and raised as PowerOnConfirm.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    class PowerOn : OCKCommand
    {
        public PowerOn()
        {
            cmd = "PowerOn";
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(
                EventId.PowerOnRequest, new EventHandler<AppEventArgs>(SendOut));
        }
        public override bool SendToRenbevia(string str)
        {
            PowerOnCnf cnf = JsonConvert.DeserializeObject<PowerOnCnf>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].
                CallEvent(this, new AppEventArgs(EventId.PowerOnConfirm,
                    null,
                    EventState.Submitted, cnf, null));
            return true;
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
