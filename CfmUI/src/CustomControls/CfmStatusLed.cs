/*
 * A WinForms status indicator: a Label inside a Grouper panel whose text, background gradient and
 * border colours come from a table of appearances chosen by AlertLevel and AlertGroup. Setting
 * AlertLevel applies those colours and then shows or hides the control according to
 * HideWhenUnknown and HideWhenOk. AlertGroup and IsBlinking both reapply the current level through
 * that same setter. A blink timer swaps the two background colours on every tick. A click on the
 * label clears its image briefly, and a click timer then restores the last image index other than
 * -1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.WinForms.Grouper;
using CfmShared.Data;

namespace CfmUI.CustomControls
{
    public class CfmStatusLed : UserControl
    {
        private int alertGroup;
        private ECfmAlertLevel alertLevel;
        private bool isBlinking;
        private bool reverted;

        private IContainer components;
        public Label labelMain;
        private Grouper grouperLabel;
        private Timer blinkTimer;
        private Timer clickTimer;

        /// <summary>
        /// Holds two groups of four rows each: group 0 at indexes 0 to 3 and group 1 at indexes 4
        /// to 7, each group ordered as the row comments show. LevelAppearance reads it at level +
        /// group * 4.
        /// </summary>
        private readonly AlertLevelAppearance[] levelAppearances = new[]
        {
            // Unknown
            new AlertLevelAppearance(Color.WhiteSmoke, Color.WhiteSmoke, Color.Gainsboro, Color.Silver),

            // OK
            new AlertLevelAppearance(Color.Black, Color.Lime, Color.ForestGreen, Color.LimeGreen),

			// Normal
			new AlertLevelAppearance(Color.Black, Color.Yellow, Color.Orange, Color.Gold),

			// Important
			new AlertLevelAppearance(Color.Yellow, Color.Red, Color.Firebrick, Color.Red),

            // Disabled Unknown
            new AlertLevelAppearance(Color.WhiteSmoke, Color.WhiteSmoke, Color.Gainsboro, Color.Silver),

            // Disabled OK
            new AlertLevelAppearance(Color.White, Color.Gray, Color.DarkGray, Color.Silver),

			// Disabled Normal
			new AlertLevelAppearance(Color.White, Color.Blue, Color.DarkBlue, Color.Silver),

			// Disabled Important
			new AlertLevelAppearance(Color.Yellow, Color.Red, Color.Firebrick, Color.Red)
		};

        private AlertLevelAppearance LevelAppearance(int index)
        {
            // For example, a level that casts to 2 in group 1 reads row 2 + 1 * 4 = 6, the
            // Disabled Normal row. Any sum outside 0 to 7 throws IndexOutOfRangeException.
            return levelAppearances[index + alertGroup * 4];
        }

        /// <summary>
        /// The alert level the led represents.
        /// </summary>
        [Browsable(true)]
        public ECfmAlertLevel AlertLevel {
            get
            {
                return alertLevel;
            }
            set
            {
                alertLevel = value;
                // The enum's integer value selects the row within the current group.
                var index = (int)value;
                labelMain.ForeColor = LevelAppearance(index).Text;
                grouperLabel.BackgroundColor = LevelAppearance(index).Background;
                grouperLabel.BackgroundGradientColor = LevelAppearance(index).BackgroundGradient;
                grouperLabel.BorderColor = LevelAppearance(index).Border;
                // Visibility is recomputed on every level change, so a control hidden for one
                // level shows again when a level that is not hidden arrives.
                AdjustVisibility();
            }
        }

        /// <summary>
        /// Defines if this control should be hidden when the alert level is unknown or not handled.
        /// </summary>
        [Browsable(true)]
        public bool HideWhenUnknown { get; set; }

        /// <summary>
        /// Defines if this control should be hidden when the alert level is OK
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool HideWhenOk { get; set; }

        /// <summary>
        /// The text of the label
        /// </summary>
        [Browsable(true), Localizable(true)]
        public string LabelText
        {
            get
            {
                return labelMain.Text;
            }
            set
            {
                labelMain.Text = value;
            }
        } 

        /// <summary>
        /// The image index in the image list
        /// </summary>
        [Browsable(true)]
        public int ImageIndex
        {
            get { return labelMain.ImageIndex; }
            set
            {
                // -1 (no image) is not remembered, so restoreImageIndex can bring back the last
                // real image after a click has cleared it.
                if (value != -1)
                    prevLabelMainImageIndex = value;

                labelMain.ImageIndex = value;
            }
        }

        /// <summary>
        /// -1 means no image has been set yet; in that state restoreImageIndex does nothing.
        /// </summary>
        private int prevLabelMainImageIndex = -1;

        private void restoreImageIndex()
        {
            if(prevLabelMainImageIndex != -1)
                ImageIndex = prevLabelMainImageIndex;
        }

        /// <summary>
        /// The group of alert levels
        /// </summary>
        [Browsable(true)]
        public int AlertGroup
        {
            get
            {
                return alertGroup;
            }
            set
            {
                var maxIndex = levelAppearances.Length / 4;
                // With eight rows, maxIndex is 2, so only groups 0 and 1 are kept. Any other
                // value, such as 5 or -1, falls back to group 0 without an error.
                if (value > maxIndex - 1 || value < 0)
                    value = 0;

                alertGroup = value;

                // Reassigning the stored level repaints the control with the new group's colours;
                // this is skipped while the designer is hosting the control.
                if (!DesignMode)
                    AlertLevel = alertLevel;
            }
        }

        /// <summary>
        /// The image list to use for the label
        /// </summary>
        [Browsable(true)]
        public ImageList ImageList
        {
            get
            {
                return labelMain.ImageList;
            }
            set
            {
                labelMain.ImageList = value;
            }
        }

        /// <summary>
        /// Defines if blinking is on or off
        /// </summary>
        [Browsable(true)]
        public bool IsBlinking
        {
            get
            {
                return isBlinking;
            }
            set
            {
                isBlinking = value;
                // Starting the timer does not reset reverted, so a restarted blink continues from
                // whichever colour phase it stopped in.
                if(isBlinking)
                    blinkTimer.Start();
                else
                {
                    blinkTimer.Stop();
                    // make sure the colors are back as they should be
                    AlertLevel = alertLevel;
                }
            }
        }

        public CfmStatusLed()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode) return;
            // re-adjust visibility now that we know that design mode is off, and the properties changed while loading
            AdjustVisibility();
        }

        /// <summary>
        /// The None check runs before the Low check. None is hidden only with HideWhenUnknown, and
        /// Low only with HideWhenOk. Every other case sets Visible to true, even if other code had
        /// hidden the control.
        /// </summary>
        private void AdjustVisibility()
        {
            // hide the control according to settings
            if (alertLevel == ECfmAlertLevel.cfmAlertLevel_None && HideWhenUnknown)
            {
                Visible = false;
                return;
            }

            if (alertLevel == ECfmAlertLevel.cfmAlertLevel_Low && HideWhenOk)
            {
                Visible = false;
                return;
            }

            Visible = true;
        }

        private void labelMain_Click(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The image vanishes for one clickTimer interval (200 ms) as click feedback;
                // clickTimer_Tick then restores it.
                clickTimer.Start();
                ImageIndex = -1;
            }

            // Raises the LED's own Click event, so handlers attached to the control fire when the
            // inner label is clicked.
            OnClick(e);
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            // Each tick swaps the current level's Background and BackgroundGradient, and reverted
            // records which phase is showing. The text and border colours are not changed.
            grouperLabel.BackgroundColor = reverted ? LevelAppearance((int)AlertLevel).BackgroundGradient : LevelAppearance((int)AlertLevel).Background;
            grouperLabel.BackgroundGradientColor = reverted ? LevelAppearance((int)AlertLevel).Background : LevelAppearance((int)AlertLevel).BackgroundGradient;
            reverted = !reverted;
        }

        private void clickTimer_Tick(object sender, EventArgs e)
        {
            restoreImageIndex();
            // The timer stops after its first tick, so each click restores the image once. In
            // design mode it keeps ticking.
            if (!DesignMode)
                clickTimer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it also disposes blinkTimer and
            // clickTimer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies localized layout from resources. The colours set here last only until AlertLevel
        /// is first assigned. Both timers tick every 200 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(CfmStatusLed));
            grouperLabel = new Grouper();
            labelMain = new Label();
            blinkTimer = new Timer(components);
            clickTimer = new Timer(components);
            grouperLabel.SuspendLayout();
            SuspendLayout();
            // 
            // grouperLabel
            // 
            resources.ApplyResources(grouperLabel, "grouperLabel");
            grouperLabel.BackgroundColor = Color.GreenYellow;
            grouperLabel.BackgroundGradientColor = Color.OliveDrab;
            grouperLabel.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            grouperLabel.BorderColor = Color.Gray;
            grouperLabel.BorderThickness = 1F;
            grouperLabel.Controls.Add(labelMain);
            grouperLabel.CustomGroupBoxColor = Color.White;
            grouperLabel.GroupImage = null;
            grouperLabel.GroupTitle = "";
            grouperLabel.Name = "grouperLabel";
            grouperLabel.PaintGroupBox = false;
            grouperLabel.RoundCorners = 2;
            grouperLabel.ShadowColor = Color.DarkGray;
            grouperLabel.ShadowControl = true;
            grouperLabel.ShadowThickness = 2;
            // 
            // labelMain
            // 
            resources.ApplyResources(labelMain, "labelMain");
            labelMain.ForeColor = Color.White;
            labelMain.Name = "labelMain";
            labelMain.Click += new EventHandler(labelMain_Click);
            // 
            // blinkTimer
            // 
            blinkTimer.Interval = 200;
            blinkTimer.Tick += new EventHandler(blinkTimer_Tick);
            // 
            // clickTimer
            // 
            clickTimer.Interval = 200;
            clickTimer.Tick += new EventHandler(clickTimer_Tick);
            // 
            // CfmStatusLed
            // 
            Controls.Add(grouperLabel);
            Name = "CfmStatusLed";
            resources.ApplyResources(this, "$this");
            grouperLabel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// One table row: the label text colour, the grouper's vertical gradient pair, and its
        /// border colour.
        /// </summary>
        private class AlertLevelAppearance
        {
            public Color Text;
            public Color Background;
            public Color BackgroundGradient;
            public Color Border;

            public AlertLevelAppearance(Color text, Color background, Color backgroundGradient, Color border)
            {
                Text = text;
                Background = background;
                BackgroundGradient = backgroundGradient;
                Border = border;
            }
        }
    }
}
