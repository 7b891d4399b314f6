/*
 * Base for the command objects: it holds a command name, matches incoming JSON against it and
 * sends outgoing objects as TxData JSON. Subclasses set cmd in their constructors and override
 * SendToRenbevia to raise their own event.
 */
using System;
using Newtonsoft.Json;
using Global.GUIHelp;

namespace OCKCommand
{
    public class OCKCommand
    {
        public string cmd = "";

        public virtual bool SendToRenbevia(string str)
        {
            // This is the fallback when a subclass does not override the method. The local cmd
            // hides the field and holds a new parsed OCKCommand, which is raised as CmdRx on the
            // App channel.
            OCKCommand cmd = JsonConvert.DeserializeObject<OCKCommand>(str);

            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(
                    this, new AppEventArgs(Global.GUIHelp.EventId.CmdRx,
                            null,
                            EventState.Submitted,
                            cmd, null));

            return true;
        }

        public virtual void SendOut(object sender, AppEventArgs e)
        {
            SendOut(e.Data);
        }

        public virtual bool SendOut(object obj)
        {
            // The virtual SerializeSend lets a subclass change the wire format; the result is
            // always true.
            string str = SerializeSend(obj);
            App.Instance.AppEvent[(int)EventChannel.Framework].
                CallEvent(this, new AppEventArgs(OCKSocketClient.EventID.TxData, null, EventState.Submitted, str, null));
            return true;
        }
        
        virtual public bool IsCommand(string str)
        {
            // The text is parsed again on every call. The match is exact and case-sensitive, and
            // text without cmd gives null, which matches no named command.
            PreCommand pcmd = JsonConvert.DeserializeObject<PreCommand>(str);

            if (pcmd.cmd == cmd)
                return true;
            return false;
        }

        virtual public bool IsCommand(object obj)
        {
            // obj must have a public cmd property, and every Req and Cnf class does. Unlike the
            // string overload, this match ignores case, so "stop" matches "Stop".
            Type type = obj.GetType();
            object v = type.GetProperty("cmd").GetValue(obj, null);
            string cmdrx = Convert.ToString(v);

            if(cmdrx.ToUpper() == cmd.ToUpper())
                return true;
            return false;
        }
        virtual public string SerializeSend(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        virtual public object DeserializeReceive(string str)
        {
            return JsonConvert.DeserializeObject<PreCommand>(str);  
        }
    }
}
