/*
 * Runs one background worker that connects, reads frames until the link drops, then connects
 * again, while sends arrive on whatever thread raises TxData. The singleton subscribes OnTxData in
 * its constructor, so nothing is sent until Instance has been used once. client_connect starts the
 * worker and client_disconnect stops it. The worker, the senders and client_disconnect share
 * myClient, and every read or swap of it happens under _sendLock, so a send never writes to a
 * client that is being closed or replaced. Received bodies are raised synchronously on the worker
 * thread.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Global.GUIHelp;

namespace OCKSocketClient
{
    public enum EventID
    {
        TxData,
    }

    /// <summary>
    /// The station's connection to the OCK controller. The station is the client: it connects to
    /// [OCK] IP/Port of Setting\SystemConfig.ini and keeps trying until the controller is up (again).
    /// Messages use the framing of the robot server (SocketServer): 01 02 01 FF, Int32 little-endian body
    /// length, UTF-8 body. Each received body is raised as CommandRx on channel 1; each TxData
    /// raised on channel 1 is sent while connected and dropped otherwise.
    /// </summary>
    public class OCKSocketClient
    {
        private static readonly byte[] bomBytes = new byte[] { 0x01, 0x02, 0x01, 0xFF };
        private static OCKSocketClient _instance;
        private static object _instanceLock = new object();

        /// <summary>
        /// Serializes every use of myClient: sends, publishing a new connection in Run, clearing it
        /// after a drop, and closing it in client_disconnect.
        /// </summary>
        private object _sendLock = new object();
        /// <summary>
        /// The live connection, or null while connecting or after a drop; OnTxData discards
        /// messages while it is null.
        /// </summary>
        private TcpClient myClient;
        private Thread _thread;
        /// <summary>
        /// Volatile so the worker sees a stop requested from another thread; Run checks it before
        /// each connect attempt and again before publishing a connection.
        /// </summary>
        private volatile bool _running;

        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        public static OCKSocketClient Instance
        {
            get
            {
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new OCKSocketClient();
                    }
                    return _instance;
                }
            }
        }

        private OCKSocketClient()
        {
            App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(EventID.TxData, new EventHandler<AppEventArgs>(OnTxData));
        }

        /// <summary>
        /// Reads the controller's address and connects in the background; returns at once.
        /// </summary>
        public void client_connect()
        {
            // A second call while the worker is alive does nothing.
            if (_thread != null && _thread.IsAlive)
            {
                return;
            }
            StringBuilder ip = new StringBuilder(260);
            GetPrivateProfileString("OCK", "IP", "127.0.0.1", ip, ip.Capacity, "Setting\\SystemConfig.ini");
            int port = GetPrivateProfileInt("OCK", "Port", 5555, "Setting\\SystemConfig.ini");

            _running = true;
            _thread = new Thread(() => Run(ip.ToString(), port));
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Closes the connection after what was sent so far; the station stops reconnecting.
        /// </summary>
        public void client_disconnect()
        {
            // Cleared first, so a worker that connects after this point sees the flag under
            // _sendLock and closes its client instead of publishing it.
            _running = false;
            lock (_sendLock)
            {
                if (myClient != null)
                {
                    // Closing the socket makes the worker's blocked read fail, which ends Receive
                    // and lets Run leave its loop.
                    myClient.Close();
                    myClient = null;
                }
            }
            // Skipped on the worker itself, for example inside a CommandRx handler, because a
            // thread cannot wait for its own end; the join gives up after two seconds.
            if (_thread != null && _thread != Thread.CurrentThread)
            {
                _thread.Join(2000);
            }
        }

        private void Run(string ip, int port)
        {
            while (_running)
            {
                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(ip, port);
                }
                catch (SocketException)
                {
                    client.Close();
                    Thread.Sleep(500);
                    continue;
                }
                lock (_sendLock)
                {
                    // Checked again under the lock because client_disconnect may have run during
                    // Connect, and publishing now would leave a connection that nobody closes.
                    if (!_running)
                    {
                        client.Close();
                        return;
                    }
                    myClient = client;
                }
                try
                {
                    // Returns when the controller closes the stream; throws when the socket is
                    // closed locally or when a negative length makes the body allocation fail;
                    // either way this connection ends.
                    Receive(client.GetStream());
                }
                catch (Exception)
                {
                    // The connection was closed, by the controller or by client_disconnect.
                }
                lock (_sendLock)
                {
                    // Cleared only if it is still this client, since client_disconnect may already
                    // have set it to null.
                    if (myClient == client)
                    {
                        myClient = null;
                    }
                }
                client.Close();
            }
        }

        private void Receive(NetworkStream stream)
        {
            byte[] head = new byte[8];
            while (true)
            {
                // Bytes before the header are skipped, as the server does.
                int matched = 0;
                // Each byte that matches the marker advances the count. A mismatch restarts the
                // count at 1 if that byte equals the first marker byte, otherwise at 0. ReadByte
                // returning -1 means the stream ended.
                while (matched < bomBytes.Length)
                {
                    int b = stream.ReadByte();
                    if (b < 0)
                    {
                        return;
                    }
                    if (b == bomBytes[matched])
                    {
                        matched++;
                    }
                    else
                    {
                        matched = (b == bomBytes[0]) ? 1 : 0;
                    }
                }
                if (!ReadAll(stream, head, 4))
                {
                    return;
                }
                // A length of 0 gives an empty body, for which ReadAll returns true at once, and
                // an empty string is raised.
                byte[] body = new byte[BitConverter.ToInt32(head, 0)];
                if (!ReadAll(stream, body, body.Length))
                {
                    return;
                }
                string str = Encoding.UTF8.GetString(body);
                try
                {
                    // Handler exceptions are only logged, so the connection stays up and the next
                    // frame is read.
                    App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(this,
                        new AppEventArgs(Global.GUIHelp.EventId.CommandRx, null, EventState.Submitted, str, null));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("OCK: " + str + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Read may return fewer bytes than asked, so this loops until count bytes are in; a Read
        /// of 0 means the peer closed, and false tells Receive to stop.
        /// </summary>
        private static bool ReadAll(NetworkStream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void OnTxData(object sender, AppEventArgs e)
        {
            // e.Data must be a string; any other type throws InvalidCastException to whoever
            // raised TxData.
            byte[] body = Encoding.UTF8.GetBytes((string)e.Data);
            // Example: a 2-byte body makes a 10-byte frame, with the marker at 0 to 3, the length
            // 2 at 4 to 7 and the body at 8 and 9.
            byte[] frame = new byte[bomBytes.Length + 4 + body.Length];
            bomBytes.CopyTo(frame, 0);
            BitConverter.GetBytes(body.Length).CopyTo(frame, bomBytes.Length);
            body.CopyTo(frame, bomBytes.Length + 4);
            // The whole frame is written inside the lock, so frames from different threads never
            // interleave on the wire.
            lock (_sendLock)
            {
                if (myClient == null)
                {
                    return;
                }
                try
                {
                    myClient.GetStream().Write(frame, 0, frame.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("OCK: send failed: " + ex.Message);
                }
            }
        }
    }
}
