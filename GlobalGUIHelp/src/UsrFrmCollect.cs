/*
 * UserControl that stacks the controls in Items and shows one at a time, chosen by CurrentIndex,
 * sliding between them horizontally. On a switch, animIn slides the new item in from one side
 * while animOut slides the old one out the other side, both over Duration milliseconds. Items must
 * be added through AddItem, which sizes them to this control and parents them. Init must be called
 * after construction: it lays the items out and hooks the callback that hides the outgoing item
 * once its slide ends. Resizing re-lays the items, with the current one at the origin and the rest
 * parked at minus twice the width.
 */
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Global.GUIHelp
{
    public partial class UsrFrmCollect : UserControl
    {
        #region 动画相关
        UsrLocationAnim animIn;
        UsrLocationAnim animOut;

        /// <summary>
        /// Total slide time in milliseconds passed to both animations; with Interval 10 each tick
        /// lasts 30 ms.
        /// </summary>
        private int _duration = 300;
        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        /// <summary>
        /// Step count shared by both animations, so the incoming and outgoing items move in
        /// lockstep.
        /// </summary>
        public int Interval
        {
            get { return animIn.Interval; }
            set
            {
                animIn.Interval = value;
                animOut.Interval = value;
            }
        }
        private bool _enableAnim;
        public bool EnableAnim
        {
            get { return _enableAnim; }
            set { _enableAnim = value; }
        }
        #endregion 动画相关

        #region 成员变量
        private List<Control> m_items;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(CollectionConverter))]
        public List<Control> Items
        {
            get { return m_items; }
        }

        private int m_currentIndex;
        public int CurrentIndex
        {
            get { return m_currentIndex; }
            set
            {
                //非法的索引值或是相同的索引值则直接返回
                if (value < 0 || value >= Items.Count || m_currentIndex == value)
                    return;

                #region 添加、删除动画
                // Brought to front so the incoming item slides over the outgoing one.
                Items[value].BringToFront();

                animIn.TargetOB = Items[value];
                // CurrentIndex still holds the old index because m_currentIndex is updated last.
                // Setting TargetOB stops that animation and fires its callback, which hides this
                // outgoing item; the visibility loop below shows it again.
                animOut.TargetOB = Items[CurrentIndex];

                //定义动画方向
                if (value > m_currentIndex)
                {
                    // Moving forward, the new item enters from the right edge and the old leaves
                    // to the left. With width 277 the step is 27, so it reaches 7 after ten ticks
                    // and 0 on the eleventh.
                    animIn.StartPos = new System.Drawing.Point(this.Width, 0);
                    animIn.EndPos = new Point(0, 0);

                    animOut.StartPos = new System.Drawing.Point(0, 0);
                    animOut.EndPos = new Point(-this.Width, 0);
                }
                else
                {
                    animIn.StartPos = new System.Drawing.Point(-this.Width, 0);
                    animIn.EndPos = new Point(0, 0);

                    animOut.StartPos = new System.Drawing.Point(0, 0);
                    animOut.EndPos = new Point(this.Width, 0);
                }

                //显示或隐藏控件
                for (int i = 0; i < Items.Count; i++)
                {
                    // During a slide only the incoming and outgoing items are visible; all others
                    // are hidden.
                    if (i == value || i == CurrentIndex)
                        Items[i].Visible = true;
                    else
                        Items[i].Visible = false;
                }
                // Each Start first snaps its target to StartPos, so both items begin from their
                // edge positions whatever their previous location.
                animIn.Start(Duration);
                animOut.Start(Duration);

                #endregion 添加、删除动画
                m_currentIndex = value;
            }
        }
        #endregion 成员变量

        #region 构造函数
        public UsrFrmCollect()
        {
            m_items = new List<Control>(); 
            animIn = new UsrLocationAnim();
            animOut = new UsrLocationAnim();
            
            InitializeComponent();
            this.BackColor = Color.WhiteSmoke;  
           
            // Keeps every item the size of this control and re-parks it whenever the control is
            // resized.
            this.Resize += (o, e) => { ResizeItems(); };
        }
        #endregion

        #region 控件相关代码
        public virtual void Init()
        {
            ResizeItems();

            // Hides the outgoing item when its slide ends; each call to Init adds another copy of
            // this handler.
            this.animOut.CallBackDgAnimStop += () =>
            {
                this.animOut.TargetOB.Visible = false;
            };            
        }

        public void AddItem(Control item)
        {
            // Docking would let layout override the Location that the animations move, so it is
            // cleared.
            item.Dock = DockStyle.None;
            item.Size = this.Size;
            Items.Add(item);
            this.Controls.Add(item);
            item.Show();
        }
        #endregion 控件相关代码

        #region 内部函数
        private void ResizeItems()
        {
            if (Items.Count == 0)
                return;
            foreach (Control item in Items)
            {
                if (item != null)
                {
                    item.Size = this.Size;
                    // Until a switch, CurrentIndex is 0, so the first item sits at the origin and
                    // every other item sits at minus twice the width, out of view; null entries
                    // are skipped.
                    if (item == Items[CurrentIndex])
                        item.Location = new Point(0, 0);
                    else
                        item.Location = new Point(-this.Size.Width * 2, 0);
                }
            }
        }
        #endregion 内部函数
    }
}
