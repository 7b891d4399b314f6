/*
 * Provides a settings page that edits the font, size, style and fore and back colours of FontInfo
 * entries grouped by Page in OptionHelper.Instance.FontMap. Init fills the font, size and colour
 * lists once, and InitData reloads the entries and selects the first page. Choosing a page binds
 * its entries to the list box, and choosing an entry copies its settings into the controls. While
 * that copy runs, _systemUpdateDisplay stops the change handlers from writing back to the entry.
 * After it, each user change updates the sample label and is written to the selected FontInfo, and
 * ApplyData hands the result to OptionHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Resources;
using Renbevia.Option;

namespace CommonSettingPlugin
{
    public class FontPage : UserControl
    {
        /// <summary>
        /// Wraps an installed font family for the font combo box, with a display name and the
        /// styles the family supports. FontName and the style flags stay at their defaults until
        /// Init runs.
        /// </summary>
        class FamilyFontInfo
        {
            public FamilyFontInfo(FontFamily family)
            {
                FontFamily = family;
            }

            /// <summary>
            /// Fills the style flags and the display name when the family is selected, not when the
            /// list is built. The name comes from FontSample.Instance.FontNameMap when the family
            /// name is a key there, and is the family name otherwise.
            /// </summary>
            public void Init()
            {
                Regular = FontFamily.IsStyleAvailable(FontStyle.Regular);
                Bold = FontFamily.IsStyleAvailable(FontStyle.Bold);
                Italic = FontFamily.IsStyleAvailable(FontStyle.Italic);
                if (FontSample.Instance.FontNameMap.ContainsKey(FontFamily.Name))
                {
                    FontName = FontSample.Instance.FontNameMap[FontFamily.Name];
                }
                else
                {
                    FontName = FontFamily.Name;
                }
            }

            public FontFamily FontFamily { get; }
            public string FontName { get; private set; }
            public bool Regular { get; private set; }
            public bool Bold { get; private set; }
            public bool Italic { get; private set; }
        }

        private IContainer components;
        private Label label1;
        private ComboBox comboBox_Page;
        private Button button_Default;
        private ComboBox comboBox_fontList;
        private Label label3;
        private ComboBox comboBox_size;
        private Label label4;
        private ListBox listBox_DisplayItem;
        private Label label5;
        private ComboBox comboBox_ForeColor;
        private Button button_ForeColorCustom;
        private Label label6;
        private Label label_Sample;
        private Button button_BackColorCustom;
        private ComboBox comboBox_BackColor;
        private Label label7;
        private Label label2;
        private GroupBox groupBox_Style;
        private RadioButton radioButton_BoldItalic;
        private RadioButton radioButton_Italic;
        private RadioButton radioButton_Bold;
        private RadioButton radioButton_Regular;

        /// <summary>
        /// Entry of the font combo box that is currently selected; UpdateDisplay reads its style
        /// flags.
        /// </summary>
        private FamilyFontInfo _familyFontInfo;
        private FontFamily _fontFamily;
        private float _size;
        private Color _foreColor;
        /// <summary>
        /// Colour shown for the "Custom" item of the fore colour list; it is set by the colour
        /// picker or from an entry whose colour is not a known colour name.
        /// </summary>
        private Color _customForeColor;
        private Color _backColor;
        private Color _customBackColor;
        private FontStyle _fontStyle;
        /// <summary>
        /// Entry being edited; while it is null, the change handlers only update their fields.
        /// </summary>
        private FontInfo _fontInfo;
        /// <summary>
        /// One-shot flag set on a page change, so that the next list box draw selects an item.
        /// </summary>
        private bool _selectPage;
        /// <summary>
        /// True while code, not the user, moves the controls to match an entry; the handlers then
        /// skip writing to _fontInfo.
        /// </summary>
        private bool _systemUpdateDisplay;

        public FontPage()
        {
            InitializeComponent();
            //default value
            _fontFamily = new FontFamily("Courier New");
            _size = 9;
            _foreColor = Color.Black;
            _backColor = Color.Black;
            _fontStyle = FontStyle.Regular;
            _customForeColor = Color.Black;
            _customBackColor = Color.Black;
            _systemUpdateDisplay = false;

            // The shared CheckedChanged handler reads the chosen style from the Tag, so each radio
            // button carries its FontStyle value, with both flags for bold italic.
            radioButton_Regular.Tag = FontStyle.Regular;
            radioButton_Bold.Tag = FontStyle.Bold;
            radioButton_Italic.Tag = FontStyle.Italic;
            radioButton_BoldItalic.Tag = FontStyle.Bold | FontStyle.Italic;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the data sources for the font, size and colour lists; it must run before InitData
        /// so that the lists exist when an entry is loaded.
        /// </summary>
        public void Init()
        {
            List<FamilyFontInfo> listFamilyFontInfo = new List<FamilyFontInfo>();
            InstalledFontCollection ifc = new InstalledFontCollection();
            foreach (FontFamily item in ifc.Families)
            {
                listFamilyFontInfo.Add(new FamilyFontInfo(item));
            }
            comboBox_fontList.DataSource = listFamilyFontInfo;
            List<float> fontSizes = new List<float>();
            // 35 sizes in half-point steps: 6.0 + 34 * 0.5 gives 23.0 as the largest.
            for (int i = 0; i < 35; i++)
            {
                fontSizes.Add((float)(6.0 + i * 0.5));
            }
            comboBox_size.DataSource = fontSizes;
            // Known colour names plus a trailing "Custom" item; the selection handlers and
            // DrawItem turn the names back into colours with Color.FromName.
            List<string> listColors = new List<string>(Enum.GetNames(typeof(KnownColor)));
            listColors.Add("Custom");
            comboBox_ForeColor.DataSource = listColors;
            // A second list instance is built for the back colour, because controls bound to the
            // same list share one position and would select together.
            listColors = new List<string>(Enum.GetNames(typeof(KnownColor)));
            listColors.Add("Custom");
            comboBox_BackColor.DataSource = listColors;
        }

        /// <summary>
        /// Clearing the page selection first makes the jump to index 0 always raise
        /// SelectedIndexChanged, so the first page is reloaded even if it was already selected.
        /// </summary>
        public void InitData()
        {
            OptionHelper.Instance.InitFont();
            comboBox_Page.SelectedIndex = -1;
            comboBox_Page.SelectedIndex = 0;
        }

        public void ApplyData()
        {
            OptionHelper.Instance.ApplyFont();
            OptionHelper.Instance.UpdateFontDisplay();
        }

        /// <summary>
        /// Loads the style flags of the chosen family and refreshes the style buttons and sample,
        /// but only once an entry is selected. The font is written back only when the user made the
        /// change.
        /// </summary>
        private void comboBox_fontList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_fontList.SelectedIndex == -1)
            {
                return;
            }
            _familyFontInfo = (FamilyFontInfo)comboBox_fontList.SelectedItem;
            _fontFamily = _familyFontInfo.FontFamily;
            if (_fontInfo != null)
            {
                _familyFontInfo.Init();
                UpdateDisplay();
            }

            if (_fontInfo != null && !_systemUpdateDisplay)
            {
                _fontInfo.Font = _fontInfo.Font = new Font(_fontFamily, _size, _fontStyle);
            }
        }

        /// <summary>
        /// The bold italic button needs both flags. Disabling a checked button triggers
        /// radioButton_EnabledChanged, which moves the check to an enabled style.
        /// </summary>
        private void UpdateDisplay()
        {
            radioButton_Regular.Enabled = _familyFontInfo.Regular;
            radioButton_Bold.Enabled = _familyFontInfo.Bold;
            radioButton_Italic.Enabled = _familyFontInfo.Italic;
            radioButton_BoldItalic.Enabled = _familyFontInfo.Bold && _familyFontInfo.Italic;
            ChangeSampleTextFont();
        }

        private void comboBox_size_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list holds boxed floats, so this cast unboxes them.
            _size = (float) comboBox_size.SelectedItem;
            if (_fontInfo != null && !_systemUpdateDisplay)
            {
                ChangeSampleTextFont();
                _fontInfo.Font = new Font(_fontFamily, _size, _fontStyle);
            }
        }

        private void comboBox_ForeColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Custom" stands for _customForeColor; any other item is a known colour name.
            if (comboBox_ForeColor.Text == "Custom")
            {
                _foreColor = _customForeColor;
            }
            else
            {
                _foreColor = Color.FromName(comboBox_ForeColor.Text);
            }

            if (_fontInfo != null && !_systemUpdateDisplay)
            {
                ChangeSampleTextFont();
                _fontInfo.ForeColor = _foreColor;
            }
        }

        /// <summary>
        /// Rebuilds the sample label from the current family, size, style and colours, so the
        /// preview follows every field change.
        /// </summary>
        private void ChangeSampleTextFont()
        {
            label_Sample.Font = new Font(_fontFamily, _size, _fontStyle);
            label_Sample.ForeColor = _foreColor;
            label_Sample.BackColor = _backColor;
        }

        /// <summary>
        /// Draws each colour item as a swatch followed by its name; "Custom" shows the current
        /// custom colour.
        /// </summary>
        private void comboBox_ForeColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }

            string itemString = comboBox_ForeColor.Items[e.Index].ToString();

            Color color;
            if (itemString == "Custom")
            {
                color = _customForeColor;
            }
            else
            {
                color = Color.FromName(itemString);
            }
            SolidBrush brush = new SolidBrush(color);

            Brush valueBrush = Brushes.Black;

            var bounds = e.Bounds;
            // With bounds (0,0,200,16), this inset gives (2,2,196,12) and a 20 by 12 swatch at
            // (2,2).
            bounds.Inflate(-2, -2);
            //draw color
            var drawRect = new Rectangle(bounds.Location, new Size(20, bounds.Height));
            e.Graphics.FillRectangle(brush, drawRect);
            e.Graphics.DrawRectangle(Pens.Black, drawRect);

            //draw item name
            bounds.Inflate(-22, 2);
            e.Graphics.DrawString(itemString, e.Font, valueBrush, (float)bounds.X, (float)bounds.Y);
        }

        private void comboBox_fontList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Center;
            FamilyFontInfo fontInfo = (FamilyFontInfo)((ComboBox)sender).Items[e.Index];
            // FontName is null until the family has been selected once, so the family name stands
            // in for it.
            string fontString = fontInfo.FontName ?? fontInfo.FontFamily.Name;
            
            Graphics g = e.Graphics;

            g.DrawString(fontString, e.Font, new SolidBrush(e.ForeColor), e.Bounds, drawFormat);
        }

        private void comboBox_Page_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Page.SelectedIndex == -1)
            {
                listBox_DisplayItem.DataSource = null;
                return;
            }

            // The combo box index is cast straight to Page, so the item order must match the Page
            // values.
            listBox_DisplayItem.DataSource = OptionHelper.Instance.FontMap[(Page)comboBox_Page.SelectedIndex];
            listBox_DisplayItem.SelectedIndex = -1;
            // The list box selects nothing here; the draw handler picks an item once the list is
            // repainted.
            _selectPage = true;
            listBox_DisplayItem.Invalidate();
        }

        private void listBox_DisplayItem_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Background and focus are drawn before this check, so an empty list still paints; an
            // index of -1 occurs when there are no items.
            if (e.Index < 0 || e.Index >= listBox_DisplayItem.Items.Count)
            {
                return;
            }

            FontInfo item = (FontInfo)listBox_DisplayItem.Items[e.Index];
            // Selects the first item drawn after a page change, once; setting SelectedIndex here
            // raises SelectedIndexChanged, which loads that entry.
            if (_selectPage)
            {
                listBox_DisplayItem.SelectedIndex = e.Index;
                _selectPage = false;
            }

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Center;
            Graphics g = e.Graphics;
            g.DrawString(item.DisplayName, e.Font, new SolidBrush(e.ForeColor), e.Bounds, drawFormat);
        }

        private void listBox_DisplayItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_DisplayItem.SelectedIndex == -1)
            {
                _fontInfo = null;
                return;
            }

            // From here until the end, the handlers raised by setting the controls only update the
            // fields and the preview.
            _systemUpdateDisplay = true;
            _fontInfo = (FontInfo)listBox_DisplayItem.SelectedItem;

            // A null default marks a property the entry does not support, so its controls are
            // disabled and keep their previous values.
            if (_fontInfo.DefaultFont == null)
            {
                comboBox_size.Enabled = false;
                groupBox_Style.Enabled = false;
                comboBox_fontList.Enabled = false;
            }
            else
            {
                comboBox_size.Enabled = true;
                groupBox_Style.Enabled = true;
                comboBox_fontList.Enabled = true;
                // Rounds down to the half-point grid of the size list: 10.3 gives 10.3 - 0.3 =
                // 10.0, and 11.75 gives 11.5.
                comboBox_size.SelectedItem = (float)(_fontInfo.Font.Size - _fontInfo.Font.Size % 0.5);
                // A style with flags beyond bold and italic matches no case, and the radio buttons
                // keep their state.
                switch (_fontInfo.Font.Style)
                {
                    case FontStyle.Regular:
                        radioButton_Regular.Checked = true;
                        break;
                    case FontStyle.Bold:
                        radioButton_Bold.Checked = true;
                        break;
                    case FontStyle.Italic:
                        radioButton_Italic.Checked = true;
                        break;
                    case FontStyle.Bold | FontStyle.Italic:
                        radioButton_BoldItalic.Checked = true;
                        break;
                }
                // Matching is by family name; selecting the item raises the font list handler,
                // which calls Init on that family.
                foreach (FamilyFontInfo fontInfo in comboBox_fontList.Items)
                {
                    if (fontInfo.FontFamily.Name == _fontInfo.Font.FontFamily.Name)
                    {
                        comboBox_fontList.SelectedItem = fontInfo;
                    }
                }
            }

            if (_fontInfo.DefaultForeColor == null)
            {
                comboBox_ForeColor.Enabled = false;
            }
            else
            {
                comboBox_ForeColor.Enabled = true;
                // A known colour's Name is one of the list items. Any other colour is kept as the
                // custom colour and shown through the "Custom" item.
                if (comboBox_ForeColor.Items.Contains(((Color)_fontInfo.ForeColor).Name))
                {
                    comboBox_ForeColor.SelectedItem = ((Color)_fontInfo.ForeColor).Name;
                }
                else
                {
                    _customForeColor = (Color)_fontInfo.ForeColor;
                    comboBox_ForeColor.SelectedItem = "Custom";
                }
            }

            if (_fontInfo.DefaultBackColor == null)
            {
                comboBox_BackColor.Enabled = false;
            }
            else
            {
                comboBox_BackColor.Enabled = true;
                if (comboBox_BackColor.Items.Contains(((Color)_fontInfo.BackColor).Name))
                {
                    comboBox_BackColor.SelectedItem = ((Color)_fontInfo.BackColor).Name;
                }
                else
                {
                    _customBackColor = (Color)_fontInfo.BackColor;
                    comboBox_BackColor.SelectedItem = "Custom";
                }
            }

            // Enables the style buttons and draws the sample from the fields the handlers above
            // have filled.
            UpdateDisplay();
            _systemUpdateDisplay = false;
        }

        private void comboBox_BackColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }

            string itemString = comboBox_BackColor.Items[e.Index].ToString();

            Color color;
            if (itemString == "Custom")
            {
                color = _customBackColor;
            }
            else
            {
                color = Color.FromName(itemString);
            }
            SolidBrush brush = new SolidBrush(color);

            Brush valueBrush = Brushes.Black;

            var bounds = e.Bounds;
            bounds.Inflate(-2, -2);
            //draw color
            var drawRect = new Rectangle(bounds.Location, new Size(20, bounds.Height));
            e.Graphics.FillRectangle(brush, drawRect);
            e.Graphics.DrawRectangle(Pens.Black, drawRect);

            //draw item name
            bounds.Inflate(-22, 2);
            e.Graphics.DrawString(itemString, e.Font, valueBrush, (float)bounds.X, (float)bounds.Y);
        }

        private void comboBox_BackColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_BackColor.Text == "Custom")
            {
                _backColor = _customBackColor;
            }
            else
            {
                _backColor = Color.FromName(comboBox_BackColor.Text);
            }

            if (_fontInfo != null && !_systemUpdateDisplay)
            {
                ChangeSampleTextFont();
                _fontInfo.BackColor = _backColor;
            }
        }

        /// <summary>
        /// The handler is called directly after the text is set, because re-selecting "Custom" when
        /// it is already selected raises no change event, yet the custom colour has changed.
        /// </summary>
        private void button_ForeColorCustom_Click(object sender, EventArgs e)
        {
            var colorPicker = new ColorPicker.CustomColor();
            if (colorPicker.ShowDialog(Parent) == DialogResult.OK)
            {
                _customForeColor = colorPicker.Color;
                comboBox_ForeColor.Text = "Custom";
                comboBox_ForeColor_SelectedIndexChanged(comboBox_ForeColor, EventArgs.Empty);
            }
        }

        private void button_BackColorCustom_Click(object sender, EventArgs e)
        {
            var colorPicker = new ColorPicker.CustomColor();
            if (colorPicker.ShowDialog(Parent) == DialogResult.OK)
            {
                _customBackColor = colorPicker.Color;
                comboBox_BackColor.Text = "Custom";
                comboBox_BackColor_SelectedIndexChanged(comboBox_BackColor, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies every supported default back into each entry on every page, then reloads the
        /// selected entry so the controls show the new values.
        /// </summary>
        private void button_Default_Click(object sender, EventArgs e)
        {
            foreach (var pair in OptionHelper.Instance.FontMap)
            {
                foreach (FontInfo fontInfo in pair.Value)
                {
                    if (fontInfo.DefaultFont != null)
                    {
                        fontInfo.Font = fontInfo.DefaultFont;
                    }
                    if (fontInfo.DefaultForeColor != null)
                    {
                        fontInfo.ForeColor = fontInfo.DefaultForeColor;
                    }
                    if (fontInfo.DefaultBackColor != null)
                    {
                        fontInfo.BackColor = fontInfo.DefaultBackColor;
                    }
                }
                int selectedIndex = listBox_DisplayItem.SelectedIndex;
                // Clearing and then restoring the index forces SelectedIndexChanged to run again;
                // if nothing was selected, _fontInfo stays null.
                listBox_DisplayItem.SelectedIndex = -1;
                _systemUpdateDisplay = true;
                listBox_DisplayItem.SelectedIndex = selectedIndex;
                _systemUpdateDisplay = false;
            }
        }

        /// <summary>
        /// Each radio button raises this event both when it is unchecked and when it is checked, so
        /// only the newly checked one acts.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton) sender).Checked)
            {
                _fontStyle = (FontStyle) ((RadioButton) sender).Tag;
                if (_fontInfo != null && !_systemUpdateDisplay)
                {
                    ChangeSampleTextFont();
                    _fontInfo.Font = new Font(_fontFamily, _size, _fontStyle);
                }
            }
        }

        private void radioButton_EnabledChanged(object sender, EventArgs e)
        {
            // When a checked style becomes unavailable, the check moves to the first enabled
            // button in the order regular, bold, italic, bold italic. If none is enabled, the
            // check stays where it is.
            if (!((RadioButton) sender).Enabled && ((RadioButton) sender).Checked)
            {
                if (radioButton_Regular.Enabled)
                {
                    radioButton_Regular.Checked = true;
                }
                else if (radioButton_Bold.Enabled)
                {
                    radioButton_Bold.Checked = true;
                }
                else if (radioButton_Italic.Enabled)
                {
                    radioButton_Italic.Checked = true;
                }
                else if (radioButton_BoldItalic.Enabled)
                {
                    radioButton_BoldItalic.Checked = true;
                }
            }
        }

        /// <summary>
        /// Creates the controls, applies their resources and attaches the handlers. The owner-draw
        /// mode on the font list, the colour lists and the entry list is what makes their DrawItem
        /// handlers run.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FontPage));
            label1 = new Label();
            comboBox_Page = new ComboBox();
            button_Default = new Button();
            comboBox_fontList = new ComboBox();
            label3 = new Label();
            comboBox_size = new ComboBox();
            label4 = new Label();
            listBox_DisplayItem = new ListBox();
            label5 = new Label();
            comboBox_ForeColor = new ComboBox();
            button_ForeColorCustom = new Button();
            label6 = new Label();
            label_Sample = new Label();
            button_BackColorCustom = new Button();
            comboBox_BackColor = new ComboBox();
            label7 = new Label();
            label2 = new Label();
            groupBox_Style = new GroupBox();
            radioButton_BoldItalic = new RadioButton();
            radioButton_Italic = new RadioButton();
            radioButton_Bold = new RadioButton();
            radioButton_Regular = new RadioButton();
            groupBox_Style.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = Color.FromArgb(64, 64, 64);
            label1.Name = "label1";
            // 
            // comboBox_Page
            // 
            comboBox_Page.AccessibleDescription = null;
            comboBox_Page.AccessibleName = null;
            resources.ApplyResources(comboBox_Page, "comboBox_Page");
            comboBox_Page.BackgroundImage = null;
            comboBox_Page.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Page.ForeColor = Color.FromArgb(64, 64, 64);
            comboBox_Page.FormattingEnabled = true;
            comboBox_Page.Items.AddRange(new object[] {
                resources.GetString("comboBox_Page.Items"),
                resources.GetString("comboBox_Page.Items1"),
                resources.GetString("comboBox_Page.Items2"),
                resources.GetString("comboBox_Page.Items3")});
            comboBox_Page.Name = "comboBox_Page";
            comboBox_Page.SelectedIndexChanged += new EventHandler(comboBox_Page_SelectedIndexChanged);
            // 
            // button_Default
            // 
            button_Default.AccessibleDescription = null;
            button_Default.AccessibleName = null;
            resources.ApplyResources(button_Default, "button_Default");
            button_Default.BackgroundImage = null;
            button_Default.ForeColor = Color.FromArgb(64, 64, 64);
            button_Default.Name = "button_Default";
            button_Default.UseVisualStyleBackColor = true;
            button_Default.Click += new EventHandler(button_Default_Click);
            // 
            // comboBox_fontList
            // 
            comboBox_fontList.AccessibleDescription = null;
            comboBox_fontList.AccessibleName = null;
            resources.ApplyResources(comboBox_fontList, "comboBox_fontList");
            comboBox_fontList.BackgroundImage = null;
            comboBox_fontList.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_fontList.DropDownHeight = 320;
            comboBox_fontList.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_fontList.ForeColor = Color.FromArgb(64, 64, 64);
            comboBox_fontList.FormattingEnabled = true;
            comboBox_fontList.Name = "comboBox_fontList";
            comboBox_fontList.DrawItem += new DrawItemEventHandler(comboBox_fontList_DrawItem);
            comboBox_fontList.SelectedIndexChanged += new EventHandler(comboBox_fontList_SelectedIndexChanged);
            // 
            // label3
            // 
            label3.AccessibleDescription = null;
            label3.AccessibleName = null;
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = Color.FromArgb(64, 64, 64);
            label3.Name = "label3";
            // 
            // comboBox_size
            // 
            comboBox_size.AccessibleDescription = null;
            comboBox_size.AccessibleName = null;
            resources.ApplyResources(comboBox_size, "comboBox_size");
            comboBox_size.BackgroundImage = null;
            comboBox_size.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_size.ForeColor = Color.FromArgb(64, 64, 64);
            comboBox_size.FormattingEnabled = true;
            comboBox_size.Name = "comboBox_size";
            comboBox_size.SelectedIndexChanged += new EventHandler(comboBox_size_SelectedIndexChanged);
            // 
            // label4
            // 
            label4.AccessibleDescription = null;
            label4.AccessibleName = null;
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = Color.FromArgb(64, 64, 64);
            label4.Name = "label4";
            // 
            // listBox_DisplayItem
            // 
            listBox_DisplayItem.AccessibleDescription = null;
            listBox_DisplayItem.AccessibleName = null;
            resources.ApplyResources(listBox_DisplayItem, "listBox_DisplayItem");
            listBox_DisplayItem.BackgroundImage = null;
            listBox_DisplayItem.DrawMode = DrawMode.OwnerDrawFixed;
            listBox_DisplayItem.ForeColor = Color.FromArgb(64, 64, 64);
            listBox_DisplayItem.FormattingEnabled = true;
            listBox_DisplayItem.Name = "listBox_DisplayItem";
            listBox_DisplayItem.DrawItem += new DrawItemEventHandler(listBox_DisplayItem_DrawItem);
            listBox_DisplayItem.SelectedIndexChanged += new EventHandler(listBox_DisplayItem_SelectedIndexChanged);
            // 
            // label5
            // 
            label5.AccessibleDescription = null;
            label5.AccessibleName = null;
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = Color.FromArgb(64, 64, 64);
            label5.Name = "label5";
            // 
            // comboBox_ForeColor
            // 
            comboBox_ForeColor.AccessibleDescription = null;
            comboBox_ForeColor.AccessibleName = null;
            resources.ApplyResources(comboBox_ForeColor, "comboBox_ForeColor");
            comboBox_ForeColor.BackgroundImage = null;
            comboBox_ForeColor.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_ForeColor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ForeColor.ForeColor = Color.FromArgb(64, 64, 64);
            comboBox_ForeColor.FormattingEnabled = true;
            comboBox_ForeColor.Name = "comboBox_ForeColor";
            comboBox_ForeColor.DrawItem += new DrawItemEventHandler(comboBox_ForeColor_DrawItem);
            comboBox_ForeColor.SelectedIndexChanged += new EventHandler(comboBox_ForeColor_SelectedIndexChanged);
            // 
            // button_ForeColorCustom
            // 
            button_ForeColorCustom.AccessibleDescription = null;
            button_ForeColorCustom.AccessibleName = null;
            resources.ApplyResources(button_ForeColorCustom, "button_ForeColorCustom");
            button_ForeColorCustom.BackgroundImage = null;
            button_ForeColorCustom.ForeColor = Color.FromArgb(64, 64, 64);
            button_ForeColorCustom.Name = "button_ForeColorCustom";
            button_ForeColorCustom.UseVisualStyleBackColor = true;
            button_ForeColorCustom.Click += new EventHandler(button_ForeColorCustom_Click);
            // 
            // label6
            // 
            label6.AccessibleDescription = null;
            label6.AccessibleName = null;
            resources.ApplyResources(label6, "label6");
            label6.ForeColor = Color.FromArgb(64, 64, 64);
            label6.Name = "label6";
            // 
            // label_Sample
            // 
            label_Sample.AccessibleDescription = null;
            label_Sample.AccessibleName = null;
            resources.ApplyResources(label_Sample, "label_Sample");
            label_Sample.BorderStyle = BorderStyle.FixedSingle;
            label_Sample.Font = null;
            label_Sample.Name = "label_Sample";
            // 
            // button_BackColorCustom
            // 
            button_BackColorCustom.AccessibleDescription = null;
            button_BackColorCustom.AccessibleName = null;
            resources.ApplyResources(button_BackColorCustom, "button_BackColorCustom");
            button_BackColorCustom.BackgroundImage = null;
            button_BackColorCustom.ForeColor = Color.FromArgb(64, 64, 64);
            button_BackColorCustom.Name = "button_BackColorCustom";
            button_BackColorCustom.UseVisualStyleBackColor = true;
            button_BackColorCustom.Click += new EventHandler(button_BackColorCustom_Click);
            // 
            // comboBox_BackColor
            // 
            comboBox_BackColor.AccessibleDescription = null;
            comboBox_BackColor.AccessibleName = null;
            resources.ApplyResources(comboBox_BackColor, "comboBox_BackColor");
            comboBox_BackColor.BackgroundImage = null;
            comboBox_BackColor.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_BackColor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_BackColor.ForeColor = Color.FromArgb(64, 64, 64);
            comboBox_BackColor.FormattingEnabled = true;
            comboBox_BackColor.Name = "comboBox_BackColor";
            comboBox_BackColor.DrawItem += new DrawItemEventHandler(comboBox_BackColor_DrawItem);
            comboBox_BackColor.SelectedIndexChanged += new EventHandler(comboBox_BackColor_SelectedIndexChanged);
            // 
            // label7
            // 
            label7.AccessibleDescription = null;
            label7.AccessibleName = null;
            resources.ApplyResources(label7, "label7");
            label7.ForeColor = Color.FromArgb(64, 64, 64);
            label7.Name = "label7";
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = Color.FromArgb(64, 64, 64);
            label2.Name = "label2";
            // 
            // groupBox_Style
            // 
            groupBox_Style.AccessibleDescription = null;
            groupBox_Style.AccessibleName = null;
            resources.ApplyResources(groupBox_Style, "groupBox_Style");
            groupBox_Style.BackgroundImage = null;
            groupBox_Style.Controls.Add(radioButton_BoldItalic);
            groupBox_Style.Controls.Add(radioButton_Italic);
            groupBox_Style.Controls.Add(radioButton_Bold);
            groupBox_Style.Controls.Add(radioButton_Regular);
            groupBox_Style.ForeColor = Color.FromArgb(64, 64, 64);
            groupBox_Style.Name = "groupBox_Style";
            groupBox_Style.TabStop = false;
            // 
            // radioButton_BoldItalic
            // 
            radioButton_BoldItalic.AccessibleDescription = null;
            radioButton_BoldItalic.AccessibleName = null;
            resources.ApplyResources(radioButton_BoldItalic, "radioButton_BoldItalic");
            radioButton_BoldItalic.BackgroundImage = null;
            radioButton_BoldItalic.Name = "radioButton_BoldItalic";
            radioButton_BoldItalic.UseVisualStyleBackColor = true;
            radioButton_BoldItalic.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            radioButton_BoldItalic.EnabledChanged += new EventHandler(radioButton_EnabledChanged);
            // 
            // radioButton_Italic
            // 
            radioButton_Italic.AccessibleDescription = null;
            radioButton_Italic.AccessibleName = null;
            resources.ApplyResources(radioButton_Italic, "radioButton_Italic");
            radioButton_Italic.BackgroundImage = null;
            radioButton_Italic.Name = "radioButton_Italic";
            radioButton_Italic.UseVisualStyleBackColor = true;
            radioButton_Italic.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            radioButton_Italic.EnabledChanged += new EventHandler(radioButton_EnabledChanged);
            // 
            // radioButton_Bold
            // 
            radioButton_Bold.AccessibleDescription = null;
            radioButton_Bold.AccessibleName = null;
            resources.ApplyResources(radioButton_Bold, "radioButton_Bold");
            radioButton_Bold.BackgroundImage = null;
            radioButton_Bold.Name = "radioButton_Bold";
            radioButton_Bold.UseVisualStyleBackColor = true;
            radioButton_Bold.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            radioButton_Bold.EnabledChanged += new EventHandler(radioButton_EnabledChanged);
            // 
            // radioButton_Regular
            // 
            radioButton_Regular.AccessibleDescription = null;
            radioButton_Regular.AccessibleName = null;
            resources.ApplyResources(radioButton_Regular, "radioButton_Regular");
            radioButton_Regular.BackgroundImage = null;
            radioButton_Regular.Checked = true;
            radioButton_Regular.Name = "radioButton_Regular";
            radioButton_Regular.TabStop = true;
            radioButton_Regular.UseVisualStyleBackColor = true;
            radioButton_Regular.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            radioButton_Regular.EnabledChanged += new EventHandler(radioButton_EnabledChanged);
            // 
            // FontPage
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            BackColor = Color.White;
            BackgroundImage = null;
            Controls.Add(groupBox_Style);
            Controls.Add(button_BackColorCustom);
            Controls.Add(comboBox_BackColor);
            Controls.Add(label7);
            Controls.Add(label_Sample);
            Controls.Add(label6);
            Controls.Add(button_ForeColorCustom);
            Controls.Add(comboBox_ForeColor);
            Controls.Add(label5);
            Controls.Add(listBox_DisplayItem);
            Controls.Add(label4);
            Controls.Add(comboBox_size);
            Controls.Add(label3);
            Controls.Add(comboBox_fontList);
            Controls.Add(label2);
            Controls.Add(button_Default);
            Controls.Add(comboBox_Page);
            Controls.Add(label1);
            Font = null;
            Name = "FontPage";
            groupBox_Style.ResumeLayout(false);
            groupBox_Style.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
