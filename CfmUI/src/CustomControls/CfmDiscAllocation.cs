/*
 * Draws a horizontal bar that divides the control's width among active, trashed and available
 * space, in that order from the left. Each property setter stores its value and calls Refresh, so
 * any change is repainted at once. OnPaint picks one of three cases: any null size paints the
 * whole bar in the unknown color, a zero total paints it in the filled color, and otherwise it
 * calls DrawPart three times, each call starting at the x position the previous one returned.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CfmUI.CustomControls
{
    public class CfmDiscAllocation : Control
    {
        private System.ComponentModel.IContainer components;

        public CfmDiscAllocation()
        {
            InitializeComponent();
        }

        #region Properties

        [System.ComponentModel.Browsable(true)]
        public Color UnknownSpaceColor
        {
            get
            {
                return unknownSpaceColor;
            }
            set
            {
                unknownSpaceColor = value;
                // Refresh invalidates and repaints straight away, so the new color shows without
                // waiting for another paint.
                this.Refresh();
            }
        }
        private Color unknownSpaceColor = Color.Gray;



        [System.ComponentModel.Browsable(true)]
        public Color FilledSpaceColor
        {
            get
            {
                return filledSpaceColor;
            }
            set
            {
                filledSpaceColor = value;
                this.Refresh();
            }
        }
        private Color filledSpaceColor = Color.Red;

        [System.ComponentModel.Browsable(true)]
        public Color AvailableSpaceColor
        {
            get
            {
                return availableSpaceColor;
            }
            set
            {
                availableSpaceColor = value;
                this.Refresh();
            }
        }
        private Color availableSpaceColor = Color.Green;


        [System.ComponentModel.Browsable(true)]
        public Color ActiveSpaceColor
        {
            get
            {
                return activeSpaceColor;
            }
            set
            {
                activeSpaceColor = value;
                this.Refresh();
            }
        }
        private Color activeSpaceColor = Color.Blue;

        [System.ComponentModel.Browsable(true)]
        public Color TrashedSpaceColor
        {
            get
            {
                return trashedSpaceColor;
            }
            set
            {
                trashedSpaceColor = value;
                this.Refresh();
            }
        }
        private Color trashedSpaceColor = Color.Yellow;

        /// <summary>
        /// Hidden from the designer property grid. All three sizes start at 100, so a new control
        /// shows three equal parts.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Int64? AvailableSpace
        {
            get
            {
                return availableSpace;
            }
            set
            {
                availableSpace = value;
                this.Refresh();
            }
        }
        private Int64? availableSpace = 100;

        [System.ComponentModel.Browsable(false)]
        public Int64? ActiveSpace
        {
            get
            {
                return activeSpace;
            }
            set
            {
                activeSpace = value;
                this.Refresh();
            }
        }
        private Int64? activeSpace = 100;

        [System.ComponentModel.Browsable(false)]
        public Int64? TrashedSpace
        {
            get
            {
                return trashedSpace;
            }
            set
            {
                trashedSpace = value;
                this.Refresh();
            }
        }
        private Int64? trashedSpace = 100;

        #endregion

        #region Overriden

        protected override void OnPaint(PaintEventArgs pe)
        {
            // All three sizes must be known. If any is null, the else branch paints the whole bar
            // in the unknown color.
            if (AvailableSpace != null && ActiveSpace != null && TrashedSpace != null)
            {
                // The sum is taken in double so that adding three large Int64 values cannot
                // overflow before the scale is computed.
                double all = (double)AvailableSpace.Value + (double)ActiveSpace.Value + TrashedSpace.Value;
                // A zero total gives no proportions to split, so the whole width is filled with
                // the filled-space color.
                if (all == 0)
                {
                    DrawPart(pe.Graphics, 0, 0, FilledSpaceColor, 1d, true);
                }
                else
                {
                    // Pixels per unit of space. For example, with width 200 and sizes 50 active,
                    // 25 trashed and 25 available, all is 100 and scale is 2. Active then takes x
                    // 0 to 100, trashed 100 to 150, and available fills 150 to 200.
                    double scale = this.Width / all;
                    int position = DrawPart(pe.Graphics, 0, ActiveSpace.Value, ActiveSpaceColor, scale, false);
                    position = DrawPart(pe.Graphics, position, TrashedSpace.Value, TrashedSpaceColor, scale, false);
                    // The available part is drawn to the right edge, so it absorbs the pixels lost
                    // when the earlier widths are truncated to int.
                    position = DrawPart(pe.Graphics, position, AvailableSpace.Value, AvailableSpaceColor, scale, true);
                }
            }
            else
            {
                DrawPart(pe.Graphics, 0, 0, UnknownSpaceColor, 1d, true);
            }
        }

        /// <summary>
        /// Fills one full-height band starting at x = start and returns the x where the next band
        /// should begin. With toTheEnd set, space and scale are ignored and the band runs to the
        /// control's right edge.
        /// </summary>
        private int DrawPart(Graphics graphics, int start, double space, Color color, double scale, bool toTheEnd)
        {
            int end = 0;

            using (Brush brush = new SolidBrush(color))
            {
                if (toTheEnd)
                {
                    graphics.FillRectangle(brush, new Rectangle(start, 0, this.Width - start, this.Height));
                    end = this.Width;
                }
                else
                {
                    // The cast truncates: space 33.3 at scale 2 gives 66.6, which becomes 66
                    // pixels.
                    int width = (int)(space * scale);
                    Rectangle rectangle = new Rectangle(start, 0, width, this.Height);
                    graphics.FillRectangle(brush, rectangle);

                    end = start + width;
                }
            }

            return end;
        }

        /// <summary>
        /// Disposes the components container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
