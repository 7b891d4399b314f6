/*
 * Runs a single process-wide TCP server that reads its port from an INI file, listens on all
 * interfaces and accepts connections asynchronously, wrapping each accepted socket in a Client
 * whose events it handles. Connected clients are added to and removed from the shared ClientList.
 * Received bytes are logged and passed on through DataReceived. Send writes text to one client or
 * to every listed client. Errors from starting and accepting are raised through ErrorReceived
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;



namespace SocketServer
{
    public class Server
    {
        private static Server _instance;
        private TcpListener serverListener;
        private Int32 port;

        public event EventHandler<SocketClientErrorReceivedEventArgs> ErrorReceived;
        public event EventHandler<SocketServerDataArrivalEventArgs> DataReceived;

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileInt(String lpAppName, String lpKeyName, int nDefault, String lpFileName);

        

        private Server()
        {
        }

        public static Server Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Server();
                }
                return _instance;
            }
        }

        public void start()
        {
            try
            {
                // Port 3333 is used when the INI file or key gives no value.
                port = GetPrivateProfileInt("Remote", "Port", 3333, "Setting\\SystemConfig.ini");

                // A listener kept from an earlier start is reused, so a changed port takes effect
                // only after stop or a failed start clears it.
                if (serverListener == null)
                {
                    serverListener = new TcpListener(IPAddress.Any, port);
                }
                serverListener.Start();

                // One accept is pending at a time; AcceptCallback queues the next one.
                serverListener.BeginAcceptTcpClient(AcceptCallback, serverListener);
            }
            catch (Exception ex)
            {
                // The listener is dropped on failure so the next start builds a fresh one.
                if (serverListener != null)
                {
                    serverListener.Stop();
                }
                serverListener = null;
                OnErrorReceived("startListen", ex);
            }
        }

        public void stop()
        {
            List<Client> clients = ClientList.Instance.GetClientList();
            // Walks from the end so that, if Disconnect removes the client from the list
            // GetClientList returns, no entry is skipped.
            for (int i = clients.Count - 1 ; i >=0 ; i--)
            {
                clients[i].Disconnect();
            }
            if(serverListener!=null)
            {
                serverListener.Stop();
                serverListener = null;
            }
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            // Takes the listener from the async state, so the callback works on the instance it
            // was started with even after stop sets serverListener to null.
            TcpListener listener = (TcpListener)ar.AsyncState;
            try
            {
                Client client = new Client(listener.EndAcceptTcpClient(ar));
                // Handlers are attached before Connect so that events raised during Connect reach
                // this server.
                client.Connected += OnConnected;
                client.Disconnected += OnDisconnected;
                client.DataArrived += OnDataArrived;
                client.Connect();
            }
            catch (ObjectDisposedException)
            {
                // Raised once stop has disposed the listener; returning here ends the accept
                // chain.
                return;
            }
            catch (SocketException se)
            {
                OnErrorReceived("Listen Socket", se);
            }
            catch (Exception ex)
            {
                OnErrorReceived("Listen Socket", ex);
            }

            // The next accept is queued even after a failed one, so one bad connection does not
            // stop the server from listening.
            try
            {
                listener.BeginAcceptTcpClient(AcceptCallback, listener);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                OnErrorReceived("Listen Socket", ex);
            }
        }


        protected void OnErrorReceived(String function, Exception ex)
        {
            if (ErrorReceived != null) ErrorReceived(this, new SocketClientErrorReceivedEventArgs(function, ex));
        }

        public void OnConnected(Object sender, SocketClientConnectedEventArgs e)
        {
            Client client = (Client)sender;
            ClientList.Instance.AddClient(client);
            Console.WriteLine("connected: " + e.SourceIP.ToString());
        }

        public void OnDisconnected(Object sender, SocketClientDisconnectedEventArgs e)
        {
            Client client = (Client)sender;
            ClientList.Instance.RemoveClient(client);
            Console.WriteLine("Disconnected: " + e.SourceIP.ToString());
        }

        public void OnDataArrived(Object sender, SocketClientDataArrivalEventArgs e)
        {
            // Payloads over 1024 bytes are logged by length only, not decoded.
            if (e.Data.Length > 1024)
            {
                Console.WriteLine("<==:" + e.Data.Length);
            }
            else
            {
                Console.WriteLine("<==:" + Encoding.Default.GetString(e.Data));
            }
            
            if (DataReceived != null)
            {
                DataReceived(this, new SocketServerDataArrivalEventArgs(sender, e.Data));
            }

        }

        public void Send(object sender, string str)
        {
            // A null sender broadcasts: with three listed clients, str is encoded and sent three
            // times and logged once per send.
            if (sender == null)
            {
                foreach (Client c in ClientList.Instance.GetClientList())
                {
                    c.Send(Encoding.Default.GetBytes(str));
                    Console.WriteLine("==>" + str);
                }
            }
            else
            {
                Client c = (Client)sender;
                c.Send(Encoding.Default.GetBytes(str));
                Console.WriteLine("==>" + str);
            }
        }

    }
}
