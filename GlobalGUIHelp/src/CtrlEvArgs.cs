using System;

namespace Global.GUIHelp
{
    /// <summary>
    /// Carries the int ID of the control that raised the event.
    /// </summary>
    public class CtrlEvArgs : EventArgs
    {
        public CtrlEvArgs(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }
    }
}
