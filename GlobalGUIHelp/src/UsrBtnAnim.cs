using System;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// A flat button drawn by a label: its background and text colours follow the mouse (normal,
    /// hover, pressed) and, when Checkable, the checked state. With Exclusive, checking it clears
    /// the other exclusive buttons of the same parent.
    /// </summary>
    public class UsrBtnAnim : UserControl
    {
        /// <summary>
        /// The label fills the control and receives all mouse input, so the look is driven by the
        /// label's events, not the UserControl's.
        /// </summary>
        public Label lb_text;

        private Color _bgColor = Color.White;
        private Color _bgColorChecked = Color.LightGray;
        private Color _bgColorHover = Color.Gainsboro;
        private Color _bgColorPressed = Color.Silver;
        private Color _textForeColor = Color.DimGray;
        private Color _textForeColorHover = Color.DimGray;
        private Color _textForeColorPressed = Color.DimGray;
        private Image _bgImage;
        private Image _bgImageChecked;
        private bool _checked;
        private bool _hover;
        private bool _pressed;

        public UsrBtnAnim()
        {
            lb_text = new Label();
            lb_text.Dock = DockStyle.Fill;
            // Transparent, so the BackColor chosen in UpdateLook shows through the label.
            lb_text.BackColor = Color.Transparent;
            lb_text.TextAlign = ContentAlignment.MiddleCenter;
            lb_text.MouseEnter += (s, e) => { _hover = true; UpdateLook(); };
            // Leaving also clears pressed, so a press dragged off the button doesn't stay drawn as
            // pressed.
            lb_text.MouseLeave += (s, e) => { _hover = false; _pressed = false; UpdateLook(); };
            lb_text.MouseDown += (s, e) => { _pressed = true; UpdateLook(); };
            lb_text.MouseUp += (s, e) => { _pressed = false; UpdateLook(); };
            lb_text.Click += (s, e) =>
            {
                if (Checkable)
                    Checked = Exclusive || !Checked;
                // Checked is updated first, so Click handlers of the control read the new state.
                OnClick(e);
            };
            this.Controls.Add(lb_text);
            // Applies the default colours before any property is set.
            UpdateLook();
        }

        public int ID { get; set; }
        public bool Checkable { get; set; }
        public bool Exclusive { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                // Without a Parent nothing is cleared, so buttons checked before being added to a
                // form can end up checked together.
                if (value && Exclusive && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                    {
                        UsrBtnAnim other = c as UsrBtnAnim;
                        // Clearing another button sets false, which never reaches this loop again.
                        // Buttons already unchecked are skipped.
                        if (other != null && other != this && other.Exclusive && other.Checked)
                            other.Checked = false;
                    }
                }
                UpdateLook();
            }
        }

        public string Text_
        {
            get { return lb_text.Text; }
            set { lb_text.Text = value; }
        }

        public Font TextFont
        {
            get { return lb_text.Font; }
            set { lb_text.Font = value; }
        }

        public ContentAlignment TextAlign
        {
            get { return lb_text.TextAlign; }
            set { lb_text.TextAlign = value; }
        }

        public Image LbImage
        {
            get { return lb_text.Image; }
            set { lb_text.Image = value; }
        }

        public ContentAlignment LbImageLayout
        {
            get { return lb_text.ImageAlign; }
            set { lb_text.ImageAlign = value; }
        }

        public ImageLayout BgImageLayout
        {
            get { return BackgroundImageLayout; }
            set { BackgroundImageLayout = value; }
        }

        public Color BgColor { get { return _bgColor; } set { _bgColor = value; UpdateLook(); } }
        public Color BgColorChecked { get { return _bgColorChecked; } set { _bgColorChecked = value; UpdateLook(); } }
        public Color BgColorHover { get { return _bgColorHover; } set { _bgColorHover = value; UpdateLook(); } }
        public Color BgColorPressed { get { return _bgColorPressed; } set { _bgColorPressed = value; UpdateLook(); } }
        public Color TextForeColor { get { return _textForeColor; } set { _textForeColor = value; UpdateLook(); } }
        public Color TextForeColorHover { get { return _textForeColorHover; } set { _textForeColorHover = value; UpdateLook(); } }
        public Color TextForeColorPressed { get { return _textForeColorPressed; } set { _textForeColorPressed = value; UpdateLook(); } }
        public Image BgImage { get { return _bgImage; } set { _bgImage = value; UpdateLook(); } }
        public Image BgImageChecked { get { return _bgImageChecked; } set { _bgImageChecked = value; UpdateLook(); } }

        private void UpdateLook()
        {
            // Pressed wins over hover, and hover over checked. The checked colour shows only while
            // the mouse is off the button, and text colour never follows Checked.
            if (_pressed)
            {
                base.BackColor = _bgColorPressed;
                lb_text.ForeColor = _textForeColorPressed;
            }
            else if (_hover)
            {
                base.BackColor = _bgColorHover;
                lb_text.ForeColor = _textForeColorHover;
            }
            else
            {
                base.BackColor = _checked ? _bgColorChecked : _bgColor;
                lb_text.ForeColor = _textForeColor;
            }
            // The image follows Checked regardless of the mouse, and falls back to BgImage when no
            // checked image is set.
            BackgroundImage = _checked && _bgImageChecked != null ? _bgImageChecked : _bgImage;
        }
    }
}
