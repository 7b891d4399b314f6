using System.Windows.Forms;

namespace Renbevia.IUI
{
    /// <summary>
    /// The settings plug-in. The host calls Init once; each time it opens the settings it calls
    /// InitData, then ShowDialog, and ApplyData when that returns OK (the options are saved).
    /// </summary>
    public interface IUiSetting
    {
        void Init();

        void InitData();

        void ApplyData();

        DialogResult ShowDialog(IWin32Window owner);
    }
}
