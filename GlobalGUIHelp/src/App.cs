/*
 * Holds process-wide application state in a singleton plus static fields: paths, the desktop form,
 * a service container, a shared info dictionary and the bus state. It also provides a static event
 * Ev used as a broadcast channel. SendBroadcast runs every subscriber in order on the caller's
 * thread, while AsyncSendBroadcast queues each subscriber separately through BeginInvoke. The
 * instance keeps one AppEvent per EventChannel name. Init must run before Log is used, and Release
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Renbevia.ISpLog;
using AppDllHelper;

namespace Global.GUIHelp
{
    public class App
    {
        #region Member
        /// <summary>
        /// Created during type initialization, so the private constructor runs once and AppEvent is
        /// filled before any caller can reach Instance.
        /// </summary>
        public static readonly App Instance =  new App();
        public Renbevia.ISpLog.ISpLogExtend Log;
        public static string StartupPath;
        public static string ResPath;

        public static Form DeskTop = null;
        public static IServiceContainer ServiceCntr=new ServiceContainer();
        public static Dictionary<string, object> GlobalInfo = null;
        public static BusState m_busState = BusState.INVALID;
        public static BusState GBusState
        {
            get { return App.m_busState; }
            set
            {
                // Assigning the value already held is ignored, and a change raises no
                // notification; readers must poll GBusState.
                if (App.m_busState== value)
                    return;
                App.m_busState= value;
            }
        }
        #endregion Member

        #region Global Event
        public static event EventHandler<UsrEvArgs> Ev;

        /// <summary>
        /// 异步发送广播
        /// </summary>
        public static void AsyncSendBroadcast(object sender,object id, object subID, EventState state, object data)
        {
            if (Ev != null)
            {
                UsrEvArgs e = new UsrEvArgs(id, subID, state, data);
                // Delegate BeginInvoke needs a single target, so each subscriber is queued on its
                // own. Handlers then run on thread-pool threads concurrently and in no fixed
                // order, and they all share the one UsrEvArgs instance.
                Delegate[] arr = Ev.GetInvocationList();                
                EventHandler<UsrEvArgs> handler;
                foreach (Delegate dg in arr)
                {
                    handler = (EventHandler<UsrEvArgs>)dg;
                    handler.BeginInvoke(sender, e,null,null);
                }
            }
        }
        public static void AsyncSendBroadcast(object sender,object id, EventState state, object data)
        {
            // The shorter overloads fill the missing subID and data with null before delegating.
            AsyncSendBroadcast(sender, id, null, state, data);
        }
        public static void AsyncSendBroadcast(object sender,object id, EventState state)
        {
            AsyncSendBroadcast(sender, id, null,state, null);
        }
        /// <summary>
        /// 同步发送广播
        /// </summary>
        public static void SendBroadcast(object sender,object id, object subID, EventState state, object data)
        {
            if (Ev != null)
            {
                UsrEvArgs e = new UsrEvArgs(id, subID, state, data);
                // Handlers run in subscription order on the calling thread; an exception in one
                // skips the rest and reaches the caller.
                Ev(sender, e);
            }

        }
        public static void SendBroadcast(object sender, object id, EventState state, object data)
        {
            SendBroadcast(sender, id, null, state, data);
        }
        public static void SendBroadcast(object sender,object id, EventState state)
        {
            SendBroadcast(sender, id,null,state, null);
        }
        #endregion Global Event

        #region External Window Opreater
        public static bool CmdLine = false;
        public static bool SeqFileMode = false;
        #endregion External Window Opreater


        #region Member 
        private AppEvent[] _appEvent;
        public AppEvent[] AppEvent
        {
            get { return _appEvent; }
        }
        #endregion Member

        #region Function
        private App()
        {           
            // The array gets one slot per name declared in EventChannel, each holding its own
            // AppEvent.
            int codeCnt = Enum.GetNames(typeof(EventChannel)).Length;
            this._appEvent = new AppEvent[codeCnt];
            for (int i = 0; i < codeCnt; i++)
            {
                this._appEvent[i] = new AppEvent();
            }
        }
        
        public void Init()
        {            
            AppISpLogImporter.Import();

            this.Log = new Renbevia.ISpLog.ISpLogExtend();
            this.Log.Init();
        }
        public void Release()
        {
            // Requires a prior Init, since Log is null until then.
            this.Log.Release();
        }
        #endregion Function
    }
}
