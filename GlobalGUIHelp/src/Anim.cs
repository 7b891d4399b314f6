/*
 * Runs frame-based animations on a WinForms Timer, whose Tick calls the abstract onTimeout on the
 * UI thread. Anim.Start sets the tick length from a total duration and a step count. Stop halts
 * the timer and then invokes CallBackDgAnimStop if one is set. UsrLocationAnim moves a control
 * from StartPos to EndPos by per-tick offsets computed in Start. It shortens the last step so the
 * control lands exactly on EndPos, then stops itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Global.GUIHelp
{
    public abstract class Anim
    {
        public enum Direction { Forward, Backward };
        public delegate void DgAnimStop();
        public DgAnimStop CallBackDgAnimStop;
        public int Interval = 10;
        public System.Windows.Forms.Timer TimerAnim = new Timer();
        public Anim()
        {
            TimerAnim.Tick += onTimeout;
        }
        public virtual void Start(int duration)
        {
            // Interval is a step count, not milliseconds: duration 300 with Interval 10 gives a 30
            // ms tick. Interval must be nonzero, and duration must be at least Interval so the
            // timer interval stays positive.
            TimerAnim.Interval = duration / Interval;            
            TimerAnim.Enabled = true;
            TimerAnim.Start();
        }
        public virtual void Stop()
        {
            TimerAnim.Enabled = false;
            TimerAnim.Stop();
            if (this.CallBackDgAnimStop != null)
                this.CallBackDgAnimStop();
        }
        public abstract void onTimeout(object sender, EventArgs args);
    }
    #region Location Anim
    public class UsrLocationAnim :Anim
    {
        private Direction m_direct = Direction.Forward;
        public Direction Direct
        {
            get { return m_direct; }
            set
            {
                // Reversing swaps StartPos and EndPos, so the next Start plays the same path
                // backward; setting the current value leaves both points unchanged.
                if (m_direct != value)
                {
                    m_direct = value;
                    Point ptTemp = this.StartPos;
                    this.StartPos = this.EndPos;
                    this.EndPos = ptTemp;
                }
            }
        }
        //动画控件
        Control tarOB;
        public Control TargetOB
        {
            get { return tarOB; }
            // Assigning a target stops any running animation, which also fires the stop callback
            // against the newly assigned control.
            set { tarOB = value; Stop(); }
        }

        //动画开始和结束位置
        public Point StartPos { get; set; }
        public Point EndPos { get; set; }

        //位移偏移量
        private int xOffset, yOffset;
        public override void Start(int duration)
        {
            //计算动画的偏移量，作为动画的步长量
            this.xOffset = (this.EndPos.X - this.StartPos.X) / Interval;
            if (this.xOffset == 0) this.xOffset = Math.Sign(this.EndPos.X - this.StartPos.X);
            this.yOffset = (this.EndPos.Y - this.StartPos.Y) / Interval;
            if (this.yOffset == 0) this.yOffset = Math.Sign(this.EndPos.Y - this.StartPos.Y);

            //重置控件坐标和宽度为初始值
            this.TargetOB.Location = this.StartPos;
            base.Start(duration);
        }
        public override void Stop()
        {
            base.Stop();
        }

        public override void onTimeout(object sender, EventArgs args)
        {            
            this.TargetOB.Location = new Point(this.TargetOB.Location.X + this.xOffset,this.TargetOB.Location.Y + this.yOffset);
            // Once the remaining distance is shorter than the step, the step becomes exactly the
            // remainder. For 0 to 95 with Interval 10 the step is 9; after ten ticks x is 90, the
            // step becomes 5, and tick eleven lands on 95 and stops. An axis that finishes early
            // gets step 0.
            int xx = this.EndPos.X - this.TargetOB.Location.X;        
            if (System.Math.Abs(xx) < System.Math.Abs(this.xOffset))
                this.xOffset = xx;

            int yy = this.EndPos.Y - this.TargetOB.Location.Y;
            if (System.Math.Abs(yy) < System.Math.Abs(this.yOffset))
                this.yOffset = yy;
            
            if (this.TargetOB.Location == this.EndPos)
                Stop();           
        }
    }
    #endregion
}
