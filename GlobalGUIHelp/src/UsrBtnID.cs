using System;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// A button that carries an ID and reports it with each click, so one handler serves a group.
    /// </summary>
    public class UsrBtnID : Button
    {
        public int ID { get; set; }

        public event EventHandler<CtrlEvArgs> ClickedWithID;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickedWithID != null)
                ClickedWithID(this, new CtrlEvArgs(ID));
        }
    }
}
