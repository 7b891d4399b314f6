/*
 * Routes each received command text to the command object with the same name. The singleton is
 * built on first use of the class. Its constructor creates one object per command, and each object
 * registers its own Framework handler; the constructor then subscribes to CommandRx.
 */
using System;
using System.Collections.Generic;
using Global.GUIHelp;
using Newtonsoft.Json;

namespace OCKCommand
{
    public class CmdManager
    {
        static private CmdManager _instance = new CmdManager();

        public static CmdManager Instance()
        {
            return _instance;
        }
        private List<OCKCommand> _list = new List<OCKCommand>();
        /// <summary>
        /// Every command constructor registers a handler, so building this list wires all outgoing
        /// events before CommandRx is subscribed.
        /// </summary>
        private CmdManager() 
        {
            _list.Add(new PowerOn());
            _list.Add(new PowerOff());
            _list.Add(new Start());
            _list.Add(new Stop());
            _list.Add(new CheckStatus());
            _list.Add(new Configure());
            _list.Add(new Upload());
            _list.Add(new Exit());

            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(Global.GUIHelp.EventId.CommandRx, new EventHandler<AppEventArgs>(OnCommandReceive));


        }

        private void OnCommandReceive(object sender, AppEventArgs e)
        {
            string str = (string)e.Data;
            // The first command whose name exactly equals the text's cmd handles it. The names are
            // distinct, so at most one matches, and text naming no known command is dropped
            // silently.
            foreach (OCKCommand c in _list)
            {
                if (c.IsCommand(str))
                {
                    c.SendToRenbevia(str);
                    break;
                }
            }
        }
        
    }
    
}
