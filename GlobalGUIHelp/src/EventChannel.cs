using System;

namespace Global.GUIHelp
{
    /// <summary>
    /// Index of App.Instance.AppEvent: 0 carries UI and application events, 1 engine and socket
    /// events. The other names below are the parts' own names for the same indexes.
    /// </summary>
    public enum EventChannel
    {
        App = 0,
        Framework = 1
    }

    public enum AppEventModuleId
    {
        APP = EventChannel.App,
        AFM = EventChannel.Framework
    }

    public enum AppType
    {
        Socket = EventChannel.Framework
    }

    public static class EventType
    {
        public const int Framework = (int)EventChannel.Framework;
    }

    public class EventHandlerAttribute : Attribute
    {
        public enum Handler
        {
            Muliti = EventChannel.App,
            Engine = EventChannel.Framework
        }
    }
}
