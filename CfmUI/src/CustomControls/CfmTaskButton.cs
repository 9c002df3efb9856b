/*
 * A radio button that tells a short click apart from a press-and-hold. When
 * PressedButtonHoldEnabled is set, a mouse down starts a timer; if it ticks before release, the
 * pressed colour switches to PressedButtonHoldColor and a flag is raised. On mouse up the flag
 * makes the control restore the earlier pressed colour and raise MouseClose, and OnClick skips the
 * base click while the flag is set. The flag is shared by TimerTick, OnMouseDown, OnMouseUp and
 * OnClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Helpers;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    public class CfmTaskButton : VistaRadioButton
    {
        private IContainer components;
        private Timer MouseCloseTimer;

        private bool mPressedButtonHoldEnabled = false;
        private Color mPressedButtonHoldColor = Color.BlueViolet;
        /// <summary>
        /// Defaults to the system double-click time, and the constructor copies it into the timer,
        /// replacing the 500 ms set in InitializeComponent.
        /// </summary>
        private int  mPressedButtonHoldDelay = SystemInformation.DoubleClickTime;

        public CfmTaskButton()
            : base()
        {
            InitializeComponent();
            MouseCloseTimer.Interval = mPressedButtonHoldDelay;
            MouseCloseTimer.Tick += new System.EventHandler(this.TimerTick);
            initBackColorOverlayPressed = this.BackColorOverlayPressed;
            bTriggerMouseClose = false;
        }

        [Category("Appearance")]
        [System.ComponentModel.Browsable(true)]
        [DefaultValue(typeof(Color), "BlueViolet")]
        [Description("The pressed color after holding the button for more than PressedButtonHoldDelay ms.")]
        public Color PressedButtonHoldColor
        {
            get { return mPressedButtonHoldColor; }
            set
            {
                mPressedButtonHoldColor = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [System.ComponentModel.Browsable(true)]
        [DefaultValue(typeof(bool), "false")]
        [Description("Whether or not holding the button for PressedButtonHoldDelay ms will fire the MouseClose event.")]
        public bool PressedButtonHoldEnabled
        {
            get { return mPressedButtonHoldEnabled; }
            set
            {
                mPressedButtonHoldEnabled = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(int), "500")]
        [System.ComponentModel.Browsable(true)]
        [Description("The delay (in ms) holding down the button before the MouseClose event is fired.")]
        public int PressedButtonHoldDelay
        {
            get { return mPressedButtonHoldDelay; }
            // Values below 100 ms are raised to 100, e.g. 40 becomes 100; the null check keeps the
            // setter from touching a timer that has not been created.
            set
            {
                mPressedButtonHoldDelay = value;
                if (mPressedButtonHoldDelay < 100)
                {
                    mPressedButtonHoldDelay = 100;
                }
                if (MouseCloseTimer != null)
                {
                    MouseCloseTimer.Interval = mPressedButtonHoldDelay;
                }
                Invalidate();
            }
        }

        public event EventHandler<CfmSingleParameterEventArgs<int>> MouseClose;

        private void TimerTick(Object sender, EventArgs e)
        {
            // Stopping the timer makes the hold fire once per press; Refresh repaints at once so
            // the hold colour shows while the button is still down, and Console.Beep gives a 200
            // Hz, 50 ms cue.
            bTriggerMouseClose = true;
            MouseCloseTimer.Stop();
            this.BackColorOverlayPressed = mPressedButtonHoldColor;
            this.Refresh();
            Console.Beep(200, 50);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!bTriggerMouseClose)  // only call OnClick when the hold did not trigger MouseClose.
            {
                base.OnClick(e);
            }
            // Clearing the flag after every click lets the next ordinary click reach the base
            // handler.
            bTriggerMouseClose = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mPressedButtonHoldEnabled)
            {
                // Remembering the current pressed colour lets OnMouseUp undo the hold colour that
                // TimerTick sets.
                initBackColorOverlayPressed = this.BackColorOverlayPressed;
                MouseCloseTimer.Start();
                bTriggerMouseClose = false;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (mPressedButtonHoldEnabled)
            {
                // Releasing before the timer ticks stops it with the flag still false, so no
                // MouseClose is raised and the click goes through normally.
                MouseCloseTimer.Stop();
                if (bTriggerMouseClose)
                {
                    this.BackColorOverlayPressed = initBackColorOverlayPressed;
                    CfmSingleParameterEventArgs<int>.Fire(MouseClose, this, (int)buttonCustomEvent.PressedButtonHold, "MouseClose");  
                }
            }
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }     

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MouseCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MouseCloseTimer
            // 
            this.MouseCloseTimer.Interval = 500;
            // 
            // FlatAppearance
            // 
            this.FlatAppearance.BorderSize = 0;   // No border
            this.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set by TimerTick, cleared on each enabled mouse down and after each click; OnMouseUp
        /// reads it to raise MouseClose and OnClick to suppress the click.
        /// </summary>
        private bool bTriggerMouseClose = false;
        private Color initBackColorOverlayPressed;
    }

}
