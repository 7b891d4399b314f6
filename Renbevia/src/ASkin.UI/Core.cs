using System;
using System.Windows.Forms;

namespace ASkin.UI
{
    /// <summary>
    /// Runs work on the UI thread from any thread. The UI thread is the one that owns the first open
    /// form; with no form open (or already on that thread) the action runs at once on the caller.
    /// </summary>
    public static class Core
    {
        public static void UpdateUI(Action action, bool wait)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form == null || form.IsDisposed || !form.IsHandleCreated || !form.InvokeRequired)
            {
                action();
                return;
            }
            if (wait)
            {
                form.Invoke(action);
            }
            else
            {
                form.BeginInvoke(action);
            }
        }
    }
}
