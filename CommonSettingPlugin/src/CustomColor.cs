using System.Windows.Forms;

namespace ColorPicker
{
    /// <summary>
    /// The chooser of a custom colour in the font settings: the standard colour dialog.
    /// </summary>
    public class CustomColor : ColorDialog
    {
    }
}
