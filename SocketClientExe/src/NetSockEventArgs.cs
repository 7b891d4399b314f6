/*
 * Event-argument carriers for a socket wrapper. Each class copies its constructor arguments into
 * public fields with no checks, so null or any other value passes straight through to handlers.
 * The classes cover a new connection's source address, a disconnect reason, an old and new state
 * pair, received bytes, an error with the name of the failing function, and an incoming client
 * socket.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SocketClientExe
{
    public class NetSocketConnectedEventArgs : EventArgs
    {

        #region ctor
        public NetSocketConnectedEventArgs(IPAddress ip)
        {
            SourceIP = ip;
        }
        #endregion

        public IPAddress SourceIP;

    }
    public class NetSocketDisconnectedEventArgs : EventArgs
    {
        #region ctor
        public NetSocketDisconnectedEventArgs(string reason)
        {
            Reason = reason;
        }
        #endregion

        public string Reason;
    }

    public class NetSockStateChangedEventArgs : EventArgs
    {
        public NetSockStateChangedEventArgs(SocketState newState, SocketState prevState)
        {
            NewState = newState;
            PrevState = prevState;
        }
        #region properties
        public SocketState NewState;
        /// <summary>
        /// Both states are set only at construction, and nothing here checks that they differ.
        /// </summary>
        public SocketState PrevState;
        #endregion
    }

    public class NetSockDataArrivalEventArgs : EventArgs
    {

        #region ctor
        public NetSockDataArrivalEventArgs(byte[] data)
        {
            Data = data;
        }

        #endregion

        /// <summary>
        /// The array is stored as passed, so the handler sees the same instance the raiser built;
        /// the form decodes it as ASCII.
        /// </summary>
        public byte[] Data;
    }

    public class NetSockErrorReceivedEventArgs : EventArgs
    {
        public NetSockErrorReceivedEventArgs(string function, Exception ex)
        {
            Function = function;
            Exception = ex;
        }

        public string Function;
        public Exception Exception;
    }

    public class NetSockConnectionRequestEventArgs : EventArgs
    {

        #region ctor
        public NetSockConnectionRequestEventArgs(System.Net.Sockets.Socket client)
        {
            Client = client;
        }
        #endregion

        public Socket Client;

    }
}
