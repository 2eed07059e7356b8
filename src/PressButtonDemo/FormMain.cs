using System;
using System.Windows.Forms;
using System.Timers;

namespace PressButtonDemo
{
    // Button
    public partial class FormMain
    {
        /// <summary>
        /// Button that steps through its labels while held down and raises Click only on release. A
        /// plain short click leaves StateIndex at 0.
        /// </summary>
        public class PressButton : Button
        {
            private int StateNow;
            private int StateMax = 1;
            private int StateIntervalMs = 2000;
            private bool StateOnMouseUpOnce;
            private string StateOnMouseUpText = "";
            private string[] StateLabel = new string[1] { "BUTTON" };
            private bool StateMouseDown;
            private System.Timers.Timer StateTimer;

            public PressButton()
                : base()
            {
                StateTimer = new System.Timers.Timer();
                // Elapsed is marshalled onto this control's thread, so the callback can set Text
                // directly.
                StateTimer.SynchronizingObject = this;
                StateTimer.Interval = StateIntervalMs;
                StateTimer.AutoReset = true;

                StateTimer.Elapsed +=
                    new ElapsedEventHandler(StateTimerTickCallBack);
            }
            
            // suppress base click while the mouse holds the button; the keyboard and PerformClick
            // still click
            protected override void OnClick(EventArgs e)
            {
                if (!StateMouseDown) base.OnClick(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    StateMouseDown = true;
                    StateTimer.Start();
                }
                base.OnMouseDown(e);
            }
            protected override void OnMouseUp(MouseEventArgs e)
            {
                // Click is raised before StateNow is reset, so Click handlers read the state
                // reached while held.
                StateTimer.Stop();
                base.OnMouseUp(e);
                // raise the suppressed click on a left release over the button
                if (e.Button == MouseButtons.Left && ClientRectangle.Contains(e.Location)) base.OnClick(e);
                StateMouseDown = false;
                // reset states
                StateNow = 0;
                // A manual text shows for one release only; later releases go back to label 0.
                if (StateOnMouseUpOnce == true)
                {
                    StateOnMouseUpOnce = false;
                    this.Text = StateOnMouseUpText;
                }
                else
                {
                    this.Text = StateLabel[0];
                }
            }
            // user-defined: set max states of this button
            public void SetStates(int StateCountMax,
                                   string[] StateLabelArray)
            {
                // StateLabelArray may be shorter than StateCountMax (missing labels stay null) but
                // not longer, or the copy throws IndexOutOfRangeException.
                StateMax = StateCountMax;
                StateLabel = new string[StateMax];
                for (int i = 0; i < StateLabelArray.Length; i++)
                    StateLabel[i] = StateLabelArray[i];
            }
            // user-defined: get current state of this button
            public int StateIndex
            {
                get { return StateNow; }
            }
            // user-defined: set time interval for each state
            public int StateTimeIntervalMs
            {
                get { return Convert.ToInt32(StateTimer.Interval); }
                set { StateTimer.Interval = value; }
            }
            // user-defined: set text value direct
            public void SetTextManual(string text)
            {
                StateOnMouseUpOnce = true;
                StateOnMouseUpText = text;
            }
            // timer callback
            void StateTimerTickCallBack(object sender, ElapsedEventArgs e)
            {
                // With StateMax 3 and 2000 ms, holding 4 s shows label 2 and holding 6 s wraps
                // back to label 0. A tick posted just before the release is dropped.
                if (!StateTimer.Enabled) return;
                StateNow++;
                if (StateNow >= StateMax) StateNow = 0;
                this.Text = StateLabel[StateNow];
                this.Invalidate();
            }
        }

        private delegate void ui_cb_display(float value);
        private delegate void ui_cb_timer(bool state);
        private delegate void ui_cb_title(string value);
    }
}
