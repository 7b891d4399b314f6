/*
 * Connects a socket server to the protocol layer. Init builds the protocol list, subscribes to
 * incoming data, registers for socket Response events and listens for option changes. Received
 * bytes become text, are matched to a protocol and forwarded with their sender. Response events
 * are sent back through the server. Switching the SocketServer option starts or stops the server.
 */
using System;
using System.Text;
using SocketServer;
using Global.GUIHelp;
using System.ComponentModel;
using Renbevia.Option;
using Protocol;

namespace Remote
{
    public class Remote
    {
        /// <summary>
        /// 静态实例
        /// </summary>
        private static Remote _instance = null;
        /// <summary>
        /// 获取Remote单件实例
        /// </summary>
        public static Remote Instance
        {
            get
            {
                // Created on first access and reused for every later call.
                if (_instance == null)
                {
                    _instance = new Remote();
                }
                return _instance;
            }
        }
        /// <summary>
        /// 初始化Remote
        /// </summary>
        public void Init()
        {
            try
            {
                ProtocolList.Instance();
                Server.Instance.DataReceived += new EventHandler<SocketServerDataArrivalEventArgs>(OnDataArrived);
                //注册响应事件
                App.Instance.AppEvent[(int)AppType.Socket].RegistEvent(Protocol.EventId.Response, OnResponse);
                OptionHelper.PropertyChanged += new PropertyChangedEventHandler(OptionHelper_PropertyChanged);
            }
            catch (Exception)
            {
                // Any setup failure switches the SocketServer option off instead of letting the
                // exception escape.
                OptionHelper.Instance.SocketServer = false;
            }       
        }
        /// <summary>
        /// 启动服务器
        /// </summary>
        public void StartSocketServer()
        {
            Server.Instance.start();
        }
        /// <summary>
        /// 停止服务器
        /// </summary>
        public void StopSocketServer()
        {
            Server.Instance.stop();
        }
        /// <summary>
        /// 收到客户端的请求
        /// </summary>
        private void OnDataArrived(object sender, SocketServerDataArrivalEventArgs e)
        {
            // Encoding.Default is the platform's default code page, so clients must send text in
            // that encoding.
            string request = Encoding.Default.GetString(e.Data);
            Protocol.Protocol protocol = ProtocolList.Instance().LookupProtocol(request);
            protocol.SendRequest(e.Sender, request);
        }
        /// <summary>
        /// 跟踪答复
        /// </summary>
        public void OnResponse(object sender, AppEventArgs e)
        {
            // Data is cast to String, so a non-string payload throws here; Reserved is passed to
            // Send as the target.
            Server.Instance.Send(e.Reserved, (String)e.Data);
        }
        void OptionHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to other option properties are ignored.
            if(e.PropertyName == "SocketServer")
            {
                if(OptionHelper.Instance.SocketServer)
                {
                    StartSocketServer();
                }
                else
                {
                    StopSocketServer();
                }
            }
        }
    }
}
