using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalrorioWinApiHelpers;
using CfmShared.Helpers;
using CfmUI.DataModel;

namespace CfmUI.Graphs
    {
    /// <summary>
    /// This class is an extension of <see cref="CfmGraph"/> specifically for the more <br></br>
    /// experimental Timeline control widget. <br></br>
    /// This class Draws a <see cref="CfmGraphStreamItemBase"/>
    /// </summary>
    public partial class CfmGraphCfmDriven : CfmGraph
        {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public CfmGraphCfmDriven ()
            {
            this.InitializeComponent ();
            }

        #region Properties
        /// <summary>
        /// Returns the Object that knows how to create new Items and events which may occur there on.
        /// </summary>
        [Browsable (true),
         Category ("Appearance")]
        public CfmDrivenLocationSpecific LocationSpecific { get; set; }

        /// <summary>
        /// Defines the Image used by Items which don't have their own custom image.
        /// </summary>
        [Browsable (true),
         Category ("Appearance")]
        public Image ItemImage { get; set; }
        #endregion
        #region Virtual Functions
        #region CfmUI Override Functions
        /// <summary>
        /// OnPaint is overridden to call the appropriate DrawRoutine
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint ( PaintEventArgs pe )
            {
            // The brush is built once on first paint and reused; nothing here rebuilds it when
            // BackColor or BackStopColor change.
            if (this.BackgroundBrush == null)
                this.BackgroundBrush = this.CreateLinearBrush (this.BackColor, this.BackStopColor, 255);

            // With no controller there is no stream to align, so only the background is painted.
            if (this.StateController != null)
                this.DrawFullStream (pe);
            else
                pe.Graphics.FillRectangle (this.BackgroundBrush, this.ClientRectangle);
            }
        /// <summary>
        /// OnSizeChanged overridden to defer to the base implementation.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged ( EventArgs e )
            {
            base.OnSizeChanged (e);
            }


        /// <summary>
        /// Similar to DrawClipRect except it deals with setting up the entire stream, then Calls DrawClipRect
        /// </summary>
        /// <param name="pe"></param>
        protected virtual void DrawFullStream ( PaintEventArgs pe )
            {
            // Clear the background, since it appears that sometimes it doesn't do so upon scrolling...
            var rect = new Rectangle(pe.ClipRectangle.X, 0, pe.ClipRectangle.Width, this.ClientRectangle.Height);
            // Fills the full client height across the clip width, so the strip exposed by
            // ScrollWindow is repainted even when the clip is shorter than the control.
            pe.Graphics.FillRectangle (this.BackgroundBrush, rect);

            // The transform and item drawing only run when there is data; otherwise the background
            // fill above is the whole paint.
            if (!this.StateController.Data.IsEmpty)
                {
                // use the translate transform to set up position, in accordance with the passed
                // clip rectangle
                var transform = this.GetViewportStart ();
                // Shift drawing left by the viewport start so stream coordinates land at the right
                // client position.
                pe.Graphics.TranslateTransform (-transform, 0);

                var clip = new Rectangle (pe.ClipRectangle.Location, pe.ClipRectangle.Size);
                // The clip is moved the opposite way so DrawStreamClipRect receives the visible
                // region in stream coordinates, matching the translated Graphics.
                clip.Offset ((int) transform, 0);

                this.DrawStreamClipRect (pe, clip);
                }
            }

        /// <summary>
        /// Returns the point in the stream at which the viewport starts, using the CfmUILibrary for
        /// knowledge about its own size.
        /// Uses information cached in the cfmUILibrary, not RightMostVisibleTimestamp for efficiency.
        /// </summary>
        /// <returns></returns>
        protected float GetViewportStart ()
            {
            var transform = 0.0f;
            // An empty model gives a start of 0 and skips the main frame lookup.
            if (!this.StateController.Data.IsEmpty)
                {
                // We need to get the main frame control, because the events that drive our updating
                // don't update our own position until a little later, so we rely
                // on calling GetCfmGraphControl...
                var mainFrame = this.StateController.Data.MainFrameControl.GetCfmGraphControl ();

                // Viewport start in this control's coordinates. The rightmost visible pixel minus
                // the main frame width plus one gives the stream pixel at the frame's left edge;
                // the screen offset between the frame and this control is then applied. Example:
                // RightmostVisiblePixel 1499, frame width 500, frame at screen X 100, this control
                // at screen X 100 gives 1000.
                transform = (this.StateController.Data.RightmostVisiblePixel - mainFrame.Width + 1)
                            - mainFrame.PointToScreen (Point.Empty).X + this.PointToScreen (Point.Empty).X;
                }
            return transform;
            }
        #endregion
        #region CfmUILibary Event Handlers
        /// <summary>
        /// Relays information from the CfmUILibrary to the appropriate Place, caching data as appropriate.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DataModel_ViewportScollRequested ( Object sender, CfmSingleParameterEventArgs<Int32> e )
            {
            // Moves the existing pixels horizontally by the requested amount so only the exposed
            // strip needs a repaint; Update then paints it at once instead of waiting for the
            // message queue.
            WinApi.ScrollWindow (this.Handle, (Int32) e.Parameter, 0, 0, 0);
            this.Invalidate ();
            this.Update ();
            }

        private void DataModel_DataModelStateChanged ( Object sender, CfmUIDataModelStateChangedEventArgs e )
            {
            // The model can raise this event off the UI thread; Refresh must run on the thread
            // that owns the handle, so the call is marshalled and blocks until it finishes.
            if (this.InvokeRequired)
                this.Invoke (new EventHandler<CfmUIDataModelStateChangedEventArgs> (this.DataModel_DataModelStateChanged), sender, e);
            else
                this.Refresh ();
            }
        #endregion
        #endregion

        #region Member Overrides
        /// <summary>
        /// Sets the Controller property, initializing useful things all over the place.
        /// </summary>
        public override CfmUI.StateMachine.CfmUIStateController StateController
            {
            get
                {
                return base.StateController;
                }
            set
                {
                base.StateController = value;
                if (this.StateController != null)
                    {
                    // Handlers are added on every set of a non-null controller; assigning the same
                    // controller twice subscribes twice, and the old controller's subscriptions
                    // stay in place.
                    this.StateController.Data.ViewportScrollRequested += this.DataModel_ViewportScollRequested;
                    this.StateController.Data.DataModelStateChanged += this.DataModel_DataModelStateChanged;
                    }
                }
            }
        #endregion
        #region Abstract Functions
        /// <summary>
        /// Similar to the share named function but operates on items instead of intensity.
        /// Is therefore called by DrawFullStream to actually draw the items.
        /// </summary>
        /// <param name="pe"></param>
        /// <param name="clipRectangle">the client rectangle this method draws into.</param>
        protected virtual void DrawStreamClipRect ( PaintEventArgs pe, Rectangle clipRectangle )
            {
            }

        #endregion
        }
    }
