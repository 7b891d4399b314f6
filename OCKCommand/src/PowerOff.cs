/*
 * Handles PowerOff the opposite way from Start or Exit. A PowerOffRequest raised on the Framework
 * channel is serialized and sent out. Incoming text is parsed as a PowerOffCnf and raised as
 * PowerOffConfirm.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    class PowerOff : OCKCommand
    {
        public PowerOff()
        {
            cmd = "PowerOff";
            App.Instance.AppEvent[(int)EventChannel.Framework].
                RegistEvent(EventId.PowerOffRequest, new EventHandler<AppEventArgs>(SendOut));
        }
        public override bool SendToRenbevia(string str)
        {
            PowerOffCnf cnf = JsonConvert.DeserializeObject<PowerOffCnf>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(
                this, new AppEventArgs(EventId.PowerOffConfirm, 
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
