using System;
using System.Collections.Generic;

namespace Renbevia.ServerHelp
{
    /// <summary>
    /// One failure of a run (or of loading a sequence, with DUT -1): which DUT, which action, the
    /// error code, when, and the repair code.
    /// </summary>
    public class RenbeviaException
    {
        public int DutId { get; private set; }
        public string ActionName { get; private set; }
        public uint ErrorCode { get; private set; }
        public DateTime Time { get; private set; }
        public string RepairCode { get; private set; }

        public RenbeviaException(int dutId, string actionName, uint errCode, DateTime time, string repairCode)
        {
            DutId = dutId;
            ActionName = actionName;
            ErrorCode = errCode;
            Time = time;
            RepairCode = repairCode;
        }
    }

    /// <summary>
    /// The error history of the program's runs, newest last; Add is called from the DUT threads.
    /// </summary>
    public static class RenbeviaExceptionHelper
    {
        private static readonly List<RenbeviaException> _history = new List<RenbeviaException>();

        public static void Add(RenbeviaException exception)
        {
            lock (_history)
            {
                _history.Add(exception);
            }
        }

        public static RenbeviaException[] History
        {
            get
            {
                lock (_history)
                {
                    return _history.ToArray();
                }
            }
        }
    }
}
