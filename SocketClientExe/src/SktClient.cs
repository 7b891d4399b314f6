/*
 * A TCP client that connects synchronously, sends length-prefixed frames and receives
 * asynchronously, rebuilding frames from the byte stream. Received bytes collect in rxBuffer under
 * a lock. Each complete frame is cut out and raised through DataArrived after the lock is
 * released, and then the next receive starts. The state field governs every call: Send needs
 * Connected, Close acts only when the client is not already closed or closing, and StateChanged
 * reports each real change.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace SocketClientExe
{
    /// <summary>
    /// Client side of the test app's socket server (SocketServer Client): every message goes
    /// both ways as the 4 bytes 01 02 01 FF, an Int32 little-endian body length, then the body.
    /// Errors never leave a call; they are reported through ErrorReceived.
    /// </summary>
    public class SktClient
    {
        public event EventHandler<NetSocketConnectedEventArgs> Connected;
        public event EventHandler<NetSocketDisconnectedEventArgs> Disconnected;
        public event EventHandler<NetSockStateChangedEventArgs> StateChanged;
        public event EventHandler<NetSockDataArrivalEventArgs> DataArrived;
        public event EventHandler<NetSockErrorReceivedEventArgs> ErrorReceived;
        public event EventHandler<NetSockConnectionRequestEventArgs> ConnectionRequested;

        /// <summary>
        /// Frame marker that starts every message; a 4-byte length follows it.
        /// </summary>
        private static readonly byte[] bomBytes = new byte[] { 0x01, 0x02, 0x01, 0xFF };

        private Socket socket;
        private byte[] byteBuffer = new byte[8192];
        /// <summary>
        /// Bytes received but not yet parsed into frames; locked whenever read or changed.
        /// </summary>
        private List<byte> rxBuffer = new List<byte>();
        private SocketState state = SocketState.Closed;
        /// <summary>
        /// Serialises Send so that frames from two threads are not interleaved on the stream.
        /// </summary>
        private object sendLock = new object();

        public SocketState State
        {
            get
            {
                return state;
            }
        }

        /// <summary>
        /// Connects once. When the server is not up yet the state goes back to Closed and the
        /// caller may try again.
        /// </summary>
        public void Connect(IPEndPoint endPoint)
        {
            if (state == SocketState.Connected)
            {
                return;
            }
            try
            {
                SetState(SocketState.Connecting);
                socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(endPoint);
                // Leftover bytes from an earlier connection would otherwise be parsed as the start
                // of this stream.
                lock (rxBuffer)
                {
                    rxBuffer.Clear();
                }
                SetState(SocketState.Connected);
                if (Connected != null) Connected(this, new NetSocketConnectedEventArgs(endPoint.Address));
                // Receiving starts only after Connected is raised, so those handlers run before
                // any DataArrived.
                socket.BeginReceive(byteBuffer, 0, byteBuffer.Length, SocketFlags.None, ReceiveCallback, socket);
            }
            catch (Exception ex)
            {
                // Closes the failed socket and returns the state to Closed, so Connect can be
                // called again.
                if (socket != null)
                {
                    socket.Close();
                }
                SetState(SocketState.Closed);
                OnErrorReceived("Connect", ex);
            }
        }

        public void Send(byte[] data)
        {
            try
            {
                if (state != SocketState.Connected)
                {
                    throw new InvalidOperationException("not connected");
                }
                // Example: a 3-byte body gives an 11-byte frame of 4 marker bytes, the length 3 as
                // 4 bytes, then the body.
                byte[] frame = new byte[bomBytes.Length + 4 + data.Length];
                bomBytes.CopyTo(frame, 0);
                BitConverter.GetBytes(data.Length).CopyTo(frame, bomBytes.Length);
                data.CopyTo(frame, bomBytes.Length + 4);
                lock (sendLock)
                {
                    socket.Send(frame);
                }
            }
            catch (Exception ex)
            {
                OnErrorReceived("Send", ex);
            }
        }

        public void Close(string reason)
        {
            Socket s = socket;
            if (s == null || state == SocketState.Closed || state == SocketState.Closing)
            {
                return;
            }
            SetState(SocketState.Closing);
            try
            {
                // Shutdown may fail when the peer has already gone. That failure is ignored, so
                // the socket is still closed and the state still reaches Closed.
                s.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            s.Close();
            SetState(SocketState.Closed);
            if (Disconnected != null) Disconnected(this, new NetSocketDisconnectedEventArgs(reason));
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            try
            {
                int byteCnt = s.EndReceive(ar);
                if (byteCnt < 1)
                {
                    Close("Remote closed");
                    return;
                }
                List<byte[]> messages = new List<byte[]>();
                lock (rxBuffer)
                {
                    for (int i = 0; i < byteCnt; i++)
                    {
                        rxBuffer.Add(byteBuffer[i]);
                    }
                    TakeMessages(messages);
                }
                // Events fire after the lock is released, so a slow handler does not hold rxBuffer
                // while it runs.
                foreach (byte[] msg in messages)
                {
                    if (DataArrived != null) DataArrived(this, new NetSockDataArrivalEventArgs(msg));
                }
                // The next receive starts only after all handlers return, so frames are delivered
                // in order, one batch at a time.
                s.BeginReceive(byteBuffer, 0, byteBuffer.Length, SocketFlags.None, ReceiveCallback, s);
            }
            catch (Exception ex)
            {
                // After a local Close or a reconnect, the pending receive fails on the old socket.
                // Those failures are dropped; only an error on the live connection is reported,
                // and it then closes the connection.
                if (s == socket && state == SocketState.Connected)
                {
                    OnErrorReceived("Receive", ex);
                    Close(ex.Message);
                }
            }
        }

        /// <summary>
        /// Moves every complete frame out of rxBuffer; bytes before a header are dropped.
        /// </summary>
        private void TakeMessages(List<byte[]> messages)
        {
            while (true)
            {
                int start = IndexOfHeader();
                // Example: with 10 unmatched bytes, 7 are dropped and the last 3 are kept, since
                // they could be the start of a marker split across receives.
                if (start < 0)
                {
                    // keep a header that may be cut in two
                    rxBuffer.RemoveRange(0, Math.Max(0, rxBuffer.Count - (bomBytes.Length - 1)));
                    return;
                }
                rxBuffer.RemoveRange(0, start);
                // The marker and the length need 8 bytes; with fewer, the method waits for more
                // data.
                if (rxBuffer.Count < bomBytes.Length + 4)
                {
                    return;
                }
                byte[] head = rxBuffer.GetRange(bomBytes.Length, 4).ToArray();
                int bodyLen = BitConverter.ToInt32(head, 0);
                // Example: the marker, a length of 2, then AA BB yields the body AA BB and removes
                // all 10 bytes; if only AA has arrived, it waits.
                if (rxBuffer.Count - bomBytes.Length - 4 < bodyLen)
                {
                    return;
                }
                messages.Add(rxBuffer.GetRange(bomBytes.Length + 4, bodyLen).ToArray());
                rxBuffer.RemoveRange(0, bomBytes.Length + 4 + bodyLen);
            }
        }

        private int IndexOfHeader()
        {
            for (int i = 0; i + bomBytes.Length <= rxBuffer.Count; i++)
            {
                int j = 0;
                while (j < bomBytes.Length && rxBuffer[i + j] == bomBytes[j])
                {
                    j++;
                }
                if (j == bomBytes.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        private void SetState(SocketState newState)
        {
            SocketState prevState = state;
            state = newState;
            if (StateChanged != null && prevState != newState) StateChanged(this, new NetSockStateChangedEventArgs(newState, prevState));
        }

        protected void OnErrorReceived(string function, Exception ex)
        {
            if (ErrorReceived != null) ErrorReceived(this, new NetSockErrorReceivedEventArgs(function, ex));
        }
    }
}
