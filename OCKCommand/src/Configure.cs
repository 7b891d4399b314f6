/*
 * Handles Configure: incoming text becomes a ConfigureReq, which is raised as ConfigureRequest on
 * the Framework channel. A ConfigureConfirm raised there is serialized and sent out as TxData
 * through the base SendOut.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    class Configure : OCKCommand
    {
        public Configure()
        {
            cmd = "Configure";
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(EventId.ConfigureConfirm, new EventHandler<AppEventArgs>(SendOut));
        }
        public override bool  SendToRenbevia(string str)
        {
            // The parsed object, carrying both instruments, the per-port settings and seq, is the
            // event data as is.
            ConfigureReq req = JsonConvert.DeserializeObject<ConfigureReq>(str);
            App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(this, 
                    new AppEventArgs(
                        EventId.ConfigureRequest, 
                        null, 
                        EventState.Submitted, 
                        req, 
                        null));
            return true;
        }
        public override void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }
    }
}
