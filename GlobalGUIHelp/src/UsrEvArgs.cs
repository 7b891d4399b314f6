using System;

namespace Global.GUIHelp
{
    /// <summary>
    /// Payload of App.Ev broadcasts.
    /// </summary>
    public class UsrEvArgs : EventArgs
    {
        /// <summary>
        /// All values are fixed at construction. Unlike AppEventArgs, handlers cannot write State
        /// or Data back.
        /// </summary>
        public UsrEvArgs(object id, object subId, EventState state, object data)
        {
            ID = id;
            SubID = subId;
            State = state;
            Data = data;
        }

        public object ID { get; private set; }
        public object SubID { get; private set; }
        public EventState State { get; private set; }
        public object Data { get; private set; }
    }
}
