using System;
using System.Collections.Generic;

namespace Global.GUIHelp
{
    /// <summary>
    /// One channel of the process-wide event bus. Handlers are kept per id, where the id is the
    /// boxed enum value (its type and value), so ids of different EventId enums that share a
    /// number stay apart. CallEvent runs the handlers of the id synchronously on the caller's
    /// thread, in registration order, so the caller can read back what they set in e.State.
    /// </summary>
    public class AppEvent
    {
        private readonly Dictionary<object, EventHandler<AppEventArgs>> _handlers = new Dictionary<object, EventHandler<AppEventArgs>>();

        public void RegistEvent(object id, EventHandler<AppEventArgs> handler)
        {
            lock (_handlers)
            {
                EventHandler<AppEventArgs> old;
                _handlers.TryGetValue(id, out old);
                _handlers[id] = old + handler;
            }
        }

        public void CallEvent(object sender, AppEventArgs e)
        {
            EventHandler<AppEventArgs> handler;
            lock (_handlers)
            {
                _handlers.TryGetValue(e.Id, out handler);
            }
            if (handler != null)
                handler(sender, e);
        }
    }

    public class AppEventArgs : EventArgs
    {
        public AppEventArgs(object id, object subId = null, EventState state = default(EventState), object data = null, object reserved = null)
        {
            Id = id;
            SubId = subId;
            State = state;
            Data = data;
            Reserved = reserved;
        }

        public object Id { get; private set; }
        public object SubId { get; private set; }
        public EventState State { get; set; }
        public object Data { get; set; }
        public object Reserved { get; set; }
    }
}
