/*
 * Runs one TCP connection as a framed message channel: each message travels as a 4-byte marker, a
 * 4-byte length in BitConverter byte order, then the body. Connect tunes the socket, starts an
 * asynchronous read chain and raises Connected. ReceiveCallback appends each chunk to rxBuffer,
 * hands every complete frame to DataArrived and re-arms the read. Send queues messages, and one
 * thread at a time drains the queue through SendNextQueued, writing under a lock on the network
 * stream that ReceiveCallback also takes. Most failures go to ErrorReceived instead of being
 * thrown, and a failed read or a closed peer ends in Disconnected.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace SocketServer
{
    public class Client
    {
        public event EventHandler<SocketClientConnectedEventArgs> Connected;
        public event EventHandler<SocketClientDisconnectedEventArgs> Disconnected;
        public event EventHandler<SocketClientDataArrivalEventArgs> DataArrived;
        public event EventHandler<SocketClientErrorReceivedEventArgs> ErrorReceived;

        /// <summary>
        /// Messages waiting to be framed and written, guarded by their own lock together with
        /// isSending.
        /// </summary>
        protected Queue<byte[]> sendBuffer = new Queue<byte[]>();
        private TcpClient myClient;
        /// <summary>
        /// True while some thread is draining sendBuffer, so Send only enqueues instead of starting
        /// a second writer.
        /// </summary>
        protected Boolean isSending = false;

        /// <summary>
        /// Target of every BeginRead, and also scratch space for the length read and CopyBack. This
        /// works because received bytes are appended to rxBuffer first and the next read starts
        /// only after parsing.
        /// </summary>
        protected Byte[] byteBuffer = new Byte[8192];
        /// <summary>
        /// Offset of the current frame's marker within rxBuffer, or -1 until one is found.
        /// </summary>
        protected Int32 rxHeaderIndex = -1;
        /// <summary>
        /// Body length of the current frame, or -1 until its 4 length bytes have arrived.
        /// </summary>
        protected Int32 rxBodyLen = -1;
        /// <summary>
        /// Holds received bytes until they form complete frames.
        /// </summary>
        protected MemoryStream rxBuffer = new MemoryStream();
        /// <summary>
        /// Marker that opens each frame; its Count is also the distance from the marker to the
        /// length field.
        /// </summary>
        protected ArraySegment<Byte> bomBytes = new ArraySegment<byte>(new byte[] { 0x01, 0x02, 0x01, 0xFF });

        /// <summary>
        /// Passed to the socket by SetKeepAlive, in milliseconds.
        /// </summary>
        protected UInt32 KeepAliveInactivity = 500;
        protected UInt32 KeepAliveInterval = 100;
        protected Int32 ConnectionCheckInterval = 1000;
        /// <summary>
        /// Largest accepted body, 1,048,576 bytes.
        /// </summary>
        protected Int32 MaxBodyLength = 1024 * 1024;

        protected System.Threading.Timer connectionTimer;

        private IPAddress ip;
        /// <summary>
        /// Null until Connect reads it from the socket's remote endpoint.
        /// </summary>
        public IPAddress IP
        {
            get
            {
                return ip;
            }
        }

        public Client(TcpClient myClient)
        {
            this.myClient = myClient;
            // A due time and period of -1 create the timer without starting it; when it fires, it
            // disconnects.
            connectionTimer = new System.Threading.Timer(connectedTimerCallback, null, -1, -1);
        }

        /// <summary>
        /// Sets both socket buffers to 8192 bytes, records the peer address, enables keep-alive and
        /// arms reading before raising Connected; any failure is reported under "Accept".
        /// </summary>
        public void Connect()
        {
            try
            {
                myClient.ReceiveBufferSize = byteBuffer.Length;
                myClient.SendBufferSize = byteBuffer.Length;

                ip = ((IPEndPoint)myClient.Client.RemoteEndPoint).Address;

                SetKeepAlive();
                Receive();
                CallConnectEvent();
            }
            catch (Exception ex)
            {
                OnErrorReceived("Accept", ex);
            }
        }

        /// <summary>
        /// ReceiveCallback re-arms the read itself, so one call keeps the chain going.
        /// </summary>
        public void Receive()
        {
            try
            {
                myClient.GetStream().BeginRead(byteBuffer, 0, byteBuffer.Length, ReceiveCallback, myClient);
            }
            catch (Exception ex)
            {
                OnErrorReceived("Receive", ex);
            }

        }

        /// <summary>
        /// Completes one read, then parses as many whole frames as rxBuffer holds, keeping any
        /// partial frame for the next chunk.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            Int32 byteCnt;
            try
            {
                byteCnt = 0;
                // Locking the stream object shares one lock with the write in SendNextQueued.
                lock (myClient.GetStream())
                {
                    byteCnt = myClient.GetStream().EndRead(ar);
                    // A zero-byte read means the peer closed the connection.
                    if (byteCnt < 1)
                    {
                        myClient.Close();
                        CallDisconnectEvent();
                        return;
                    }
                }

                lock (rxBuffer)
                {
                    rxBuffer.Position = rxBuffer.Length; // move to the last;
                    rxBuffer.Write(byteBuffer, 0, byteCnt);

                    Boolean hasMore;
                    do
                    {
                        if (rxHeaderIndex < 0)
                        {
                            // Scans from the start; if no marker is found, the whole buffer is
                            // kept and scanned again after the next chunk.
                            rxBuffer.Position = 0; // find header
                            rxHeaderIndex = IndexOfBytesInStream(rxBuffer, bomBytes.Array);
                        }

                        if (rxHeaderIndex > -1)
                        {
                            // if rxBodyLen is not set and 4 bytes are available then set rxBodyLen
                            if (rxBodyLen < 0 && (rxBuffer.Length) - rxHeaderIndex - bomBytes.Count >= 4)
                            {
                                // Example: a marker at 3 in a 20-byte buffer leaves 20-3-4 = 13
                                // bytes, so the length is read from positions 7 to 10.
                                rxBuffer.Position = rxHeaderIndex + bomBytes.Count;
                                rxBuffer.Read(byteBuffer, 0, 4);
                                rxBodyLen = BitConverter.ToInt32(byteBuffer, 0);
                                // A length that is negative or above MaxBodyLength drops the connection
                                // instead of buffering whatever follows.
                                if (rxBodyLen < 0 || rxBodyLen > MaxBodyLength) throw new InvalidDataException("Body length " + rxBodyLen);
                            }

                            // if rxBodyLen is set and all bytes are available then copy the message bytes, shift remaining bytes, and call event

                            if (rxBodyLen > -1 && (rxBuffer.Length) - rxHeaderIndex - bomBytes.Count - 4 >= rxBodyLen)
                            {
                                // A handler exception is reported under "Receiving", and the frame
                                // still counts as consumed.
                                try
                                {
                                    // Example: with the marker at 3 and a length of 5, 20-3-4-4 =
                                    // 9 >= 5, so the body is read from positions 11 to 15.
                                    rxBuffer.Position = rxHeaderIndex + bomBytes.Count + 4;
                                    var msg = new Byte[rxBodyLen];
                                    rxBuffer.Read(msg, 0, msg.Length);
                                    if (DataArrived != null)
                                    {
                                        
                                        DataArrived(this, new SocketClientDataArrivalEventArgs(msg));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    OnErrorReceived("Receiving", ex);
                                }

                                // Position now follows the body. With nothing after it, the buffer
                                // is emptied and shrunk to 8192; otherwise the tail moves to the
                                // front and the loop tries another frame. For example, in a
                                // 20-byte buffer ending at 16, 4 bytes move.
                                if (rxBuffer.Position == rxBuffer.Length)
                                {
                                    rxBuffer.SetLength(0);
                                    rxBuffer.Capacity = byteBuffer.Length;
                                    hasMore = false;
                                }
                                else
                                {
                                    CopyBack();
                                    hasMore = true;
                                }
                                // Both reset so the next pass searches for a fresh marker.
                                rxHeaderIndex = -1;
                                rxBodyLen = -1;
                            }
                            else
                            {
                                // Frame still incomplete: bytes ahead of the marker are dropped so
                                // it sits at 0. A length already read stays valid because it
                                // counts from the marker.
                                if (rxHeaderIndex > 0)
                                {
                                    rxBuffer.Position = rxHeaderIndex;
                                    CopyBack();
                                    rxHeaderIndex = 0;
                                    hasMore = false;
                                }
                                else
                                {
                                    hasMore = false;
                                }
                            }
                        }
                        else
                        {
                            hasMore = false;
                        }
                    } while (hasMore);
                }
                // Re-armed only after parsing, so the new read cannot overwrite byteBuffer while
                // it is used as scratch.
                myClient.GetStream().BeginRead(byteBuffer, 0, byteBuffer.Length, ReceiveCallback, myClient);
            }
            catch (Exception)
            {
                // Any read or parse failure, including an out-of-range length, closes the socket
                // and raises Disconnected without raising ErrorReceived.
                myClient.Close();
                CallDisconnectEvent();
            }
        }

        /// <summary>
        /// Moves the bytes from the current Position to the start of rxBuffer in chunks of up to
        /// 8192, then truncates and sets capacity to the new length plus 8192.
        /// </summary>
        private void CopyBack()
        {
            int cnt;
            long tmp = rxBuffer.Position;
            long pos2 = 0;
            do
            {
                // The write position pos2 never passes the read position, so no chunk overwrites
                // bytes not yet read.
                cnt = rxBuffer.Read(byteBuffer, 0, byteBuffer.Length);
                tmp = rxBuffer.Position;
                rxBuffer.Position = pos2;
                rxBuffer.Write(byteBuffer, 0, cnt);
                pos2 = rxBuffer.Position;
                rxBuffer.Position = tmp;
            } while (cnt > 0);
            rxBuffer.SetLength(pos2);
            rxBuffer.Capacity = (int)rxBuffer.Length + byteBuffer.Length;
        }

        /// <summary>
        /// Reads forward from the current Position. It returns the first match and leaves Position
        /// just past it, or returns -1 at the end.
        /// </summary>
        private int IndexOfByteInStream(MemoryStream ms, byte find)
        {
            int b;
            do
            {
                b = ms.ReadByte();
            } while (b > -1 && b != find);
            if (b == -1) return -1;
            return (int)ms.Position - 1;
        }

        /// <summary>
        /// Searches from the current Position. On success Position ends just past the marker; on a
        /// mismatch it rewinds to one past the candidate so overlapping starts are still tried.
        /// </summary>
        private int IndexOfBytesInStream(MemoryStream ms, byte[] find)
        {
            int i;
            do
            {
                i = IndexOfByteInStream(ms, find[0]);
                if (i > -1) // if byte found
                {
                    var found = true;
                    for (int j = 1; j < find.Length; j++)
                    {
                        // ReadByte returns -1 at the end, which never equals a byte, so a marker
                        // cut off by the end of the buffer counts as not found.
                        if (find[j] != ms.ReadByte())
                        {
                            found = false;
                            ms.Position = i + 1;
                            break;
                        }
                    }
                    if (found) return i; // if all bytes were found, return the position
                }
            } while (i > -1);
            return -1; // not found
        }

        /// <summary>
        /// Queues a message for framing; only the caller that finds isSending false goes on to
        /// drain the queue.
        /// </summary>
        public void Send(Byte[] byteMessage)
        {
            try
            {
                // Null and empty messages are reported under "Send" and never reach the caller as
                // exceptions.
                if (byteMessage == null) throw new NullReferenceException("data cannot be null");
                if (byteMessage.Length == 0) throw new NullReferenceException("data cannot be empty");
                lock (sendBuffer)
                {
                    sendBuffer.Enqueue(byteMessage);
                    // Another thread is already draining and will send this message.
                    if (isSending) return;
                    isSending = true;
                }
                SendNextQueued();
            }
            catch (Exception ex)
            {
                OnErrorReceived("Send", ex);
            }
        }

        /// <summary>
        /// Sends one queued message per call and then recurses until the queue is empty, so each
        /// message adds one call level.
        /// </summary>
        private void SendNextQueued()
        {
            try
            {
                List<ArraySegment<Byte>> buffers = new List<ArraySegment<Byte>>(3);

                lock (sendBuffer)
                {

                    // isSending is cleared under the same lock Send enqueues under, so a Send
                    // arriving after this check starts a new drain itself.
                    if (sendBuffer.Count == 0)
                    {
                        isSending = false;
                        return;
                    }
                    var msg = sendBuffer.Dequeue();
                    buffers.Add(bomBytes);
                    // Length in BitConverter byte order; a 300-byte message gets the Int32 value
                    // 300, matching ReceiveCallback's ToInt32.
                    buffers.Add(new ArraySegment<Byte>(BitConverter.GetBytes(msg.Length)));
                    buffers.Add(new ArraySegment<Byte>(msg));
                }

                // Flattens marker, length and body into one array so the frame goes out in a
                // single Write.
                var byteList = new List<byte>();
                foreach (var seg in buffers)
                {
                    for (int i = seg.Offset; i < seg.Offset + seg.Count; i++)
                    {
                        byteList.Add(seg.Array[i]);
                    }
                }

                // Shares the stream lock with ReceiveCallback's EndRead.
                lock (myClient.GetStream())
                {
                    BinaryWriter writer = new BinaryWriter(myClient.GetStream());
                    writer.Write(byteList.ToArray());
                    writer.Flush();
                }
                SendNextQueued();
            }
            catch (Exception ex)
            {
                OnErrorReceived("Sending", ex);
            }
        }

        /// <summary>
        /// Three unsigned 32-bit fields in sequence: on/off, idle time and probe interval, the
        /// layout KeepAliveValues expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct tcp_keepalive
        {
            public UInt32 onoff;
            public UInt32 keepalivetime;
            public UInt32 keepaliveinterval;
        };

        /// <summary>
        /// Turns on TCP keep-alive: after 500 ms idle, probes go out every 100 ms. A failure is
        /// reported under "Keep Alive".
        /// </summary>
        protected void SetKeepAlive()
        {
            try
            {
                var tcp = new tcp_keepalive();
                tcp.onoff = 1;
                tcp.keepalivetime = this.KeepAliveInactivity;
                tcp.keepaliveinterval = this.KeepAliveInterval;
                // The struct is copied through unmanaged memory into a 12-byte array for
                // IOControl.
                var inOptionValues = Marshal.AllocHGlobal(Marshal.SizeOf(tcp));
                Marshal.StructureToPtr(tcp, inOptionValues, true);
                var inValues = new byte[Marshal.SizeOf(tcp)];
                Marshal.Copy(inOptionValues, inValues, 0, inValues.Length);
                Marshal.FreeHGlobal(inOptionValues);
                var outValues = BitConverter.GetBytes((int)0);
                myClient.Client.IOControl(IOControlCode.KeepAliveValues, inValues, outValues);

            }
            catch (Exception ex)
            {
                OnErrorReceived("Keep Alive", ex);
            }
        }

        private void connectedTimerCallback(Object sender)
        {
            try
            {
                // Exceptions from Disconnect are reported instead of escaping onto the timer
                // thread.
                Disconnect();
            }
            catch (Exception ex)
            {
                OnErrorReceived("ConnectTimer", ex);
            }
        }

        /// <summary>
        /// Closes the socket, reports any leftover received data as an error, clears both buffers
        /// and raises Disconnected.
        /// </summary>
        public void Disconnect()
        {
            myClient.Close();

            try
            {
                if (rxBuffer.Length > 0)
                {
                    
                    // Example: marker at 0, length 100 and a 58-byte buffer report "50 of 100",
                    // since 58-0-4-4 = 50.
                    if (rxHeaderIndex > -1 && rxBodyLen > -1)
                    {
                        Int32 remaining = (Int32)rxBuffer.Length - rxHeaderIndex - bomBytes.Count - 4;
                        OnErrorReceived("Close Buffer", new Exception("Incomplete Message (" + remaining.ToString() + " of " + rxBodyLen.ToString() + " bytes received)"));
                    }
                    else
                    {
                        OnErrorReceived("Close Buffer", new Exception("Unprocessed data " + rxBuffer.Length.ToString() + " bytes"));
                    }
                }
            }
            catch (Exception ex)
            {
                OnErrorReceived("Close Buffer", ex);
            }

            try
            {
                // Cleared under the same locks their readers and writers use.
                lock (rxBuffer)
                {
                    rxBuffer.SetLength(0);
                }
                lock (sendBuffer)
                {
                    sendBuffer.Clear();
                    isSending = false;
                }
                CallDisconnectEvent();
            }
            catch (Exception ex)
            {
                OnErrorReceived("Close Cleanup", ex);
            }
        }


        protected void CallConnectEvent()
        {
            if (Connected != null) Connected(this, new SocketClientConnectedEventArgs(ip));
        }

        protected void CallDisconnectEvent()
        {
            if (Disconnected != null) Disconnected(this, new SocketClientDisconnectedEventArgs(ip));
        }

        protected void CallDataArrivedEvent(byte[] data)
        {
            if (DataArrived != null) DataArrived(this, new SocketClientDataArrivalEventArgs(data));
        }


        /// <summary>
        /// function names the operation that failed, such as "Send" or "Receiving".
        /// </summary>
        protected void OnErrorReceived(String function, Exception ex)
        {
            if (ErrorReceived != null) ErrorReceived(this, new SocketClientErrorReceivedEventArgs(function, ex));
        }
    }
}
