/*
 * Defines the payloads passed with socket client and server events: the remote address on connect
 * or disconnect, a state transition, received bytes and a caught exception. Each constructor only
 * stores its arguments in public fields, which callers can later overwrite.
 */
using System;
using System.Net;

namespace SocketServer
{
    public class SocketClientConnectedEventArgs : EventArgs
    {
        public IPAddress SourceIP;
        public SocketClientConnectedEventArgs(IPAddress ip)
        {
            SourceIP = ip;
        }
    }

    public class SocketClientDisconnectedEventArgs : EventArgs
    {
        public IPAddress SourceIP;
        public SocketClientDisconnectedEventArgs(IPAddress ip)
        {
            SourceIP = ip;
        }
    }

    public class SocketClientStateChangedEventArgs : EventArgs
    {
        public SocketState NewState;
        public SocketState PrevState;
        public SocketClientStateChangedEventArgs(SocketState newState, SocketState prevState)
        {
            NewState = newState;
            PrevState = prevState;
        }
    }

    public class SocketClientDataArrivalEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the caller's array reference rather than a copy, so later changes to that array
        /// show through here.
        /// </summary>
        public byte[] Data;
        public SocketClientDataArrivalEventArgs(byte[] data)
        {
            Data = data;
        }
    }

    public class SocketServerDataArrivalEventArgs : EventArgs
    {
        public byte[] Data;
        public Object Sender;
        public SocketServerDataArrivalEventArgs(Object Sender, byte[] data)
        {
            Data = data;
            // The parameter has the field's name, so this. is needed here; without it the
            // parameter would be assigned to itself.
            this.Sender = Sender;
        }
    }

    public class SocketClientErrorReceivedEventArgs : EventArgs
    {
        public String Function;
        public Exception Exception;
        public SocketClientErrorReceivedEventArgs(String function, Exception ex)
        {
            Function = function;
            Exception = ex;
        }
    }
}
