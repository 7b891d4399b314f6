/*
 * MetroProgressBar subclass that draws a text string over the bar. The string is drawn at TextPos
 * in TextColor and Font after the base bar has painted. Each of the four setters invalidates the
 * control, so a change shows on the next repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
namespace Global.GUIHelp
{
    public partial class UsrProgressBar : MetroProgressBar
    {
        string _text = "";
        /// <summary>
        /// Declared without override, so this hides Control.Text: code that holds the bar as a
        /// Control reads and writes the base Text, which is not drawn.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Invalidate();
            }
        }

        Font _font = new Font("Lucida Console", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(140)));
        public override Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                Invalidate();
            }
        }

        Color _textColor = Color.FromArgb(93, 93, 93);
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                _textColor = value;
                Invalidate();
            }
        }

        Point _textPos = new Point(0, 0);
        public Point TextPos
        {
            get { return _textPos; }
            set
            {
                _textPos = value;
                Invalidate();
            }
        }

        public UsrProgressBar()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base painting so the text sits on top of the bar; an empty string draws
            // nothing.
            if (Text != "")
                e.Graphics.DrawString(Text, this.Font, new System.Drawing.SolidBrush(this.TextColor), TextPos);
        }
    }
}
