/*
 * Shows a dialog above a half-transparent, borderless gray overlay form that covers its parent
 * window, or the active form when no parent is given. The parent-taking constructor styles the
 * overlay and calls SetParent. SetParent makes the parent own the overlay and the overlay own the
 * dialog, and subscribes to the parent's move and resize events so the overlay follows it and the
 * dialog recenters. The dialog's visibility is copied to the overlay, and on close the handlers
 * are detached and the overlay closed. A non-null overlay Owner marks that the overlay is in use,
 * and the overlay-handling methods check it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.Dialogs
{
    public class CfmMessageFormBase : Form
    {
        #region Fields

        /// <summary>
        /// At 0.5 the parent shows through the gray overlay at half strength.
        /// </summary>
        private const float backgroundFormOpacity = 0.5f;

        private Color backgroundFormColor = Color.DimGray;
        private Form backgroundForm = new Form();
        private bool darkenParentForm = true;
        private bool hideParentClientArea = true;

        #endregion

        #region Constructors

        /// <summary>
        /// No overlay is set up here, so the overlay keeps no owner and every overlay step is
        /// skipped.
        /// </summary>
        public CfmMessageFormBase()
            : base()
        {
        }

        public CfmMessageFormBase(Form parent)
            : base()
        {
            backgroundForm.BackColor = backgroundFormColor;
            backgroundForm.Opacity = backgroundFormOpacity;
            backgroundForm.FormBorderStyle = FormBorderStyle.None;
            backgroundForm.ShowInTaskbar = false;
            backgroundForm.StartPosition = FormStartPosition.Manual;

            // The dialog is not placed when first shown; CenterToParent repositions it when the
            // parent moves or resizes.
            this.StartPosition = FormStartPosition.Manual;

            SetParent(parent);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// We want to make sure the associated background form also goes
        /// invisible when this form disappears
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // If the background form covers a window for this form, match
            // its visibility to ours
            if (backgroundForm.Owner != null)
            {
                backgroundForm.Visible = this.Visible;
            }
        }

        /// <summary>
        /// Occurs when the form is closed.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // The overlay is closed only when it covers a window; otherwise it stays the untouched
            // instance created with the field. Its own owner is asked, not this form's: Mono's
            // ShowDialog makes the active window this form's owner.
            if (backgroundForm.Owner != null)
            {
                Form parent = backgroundForm.Owner;

                // The outer check already ensures a non-null owner here.
                if (parent != null)
                {
                    parent.LocationChanged -= parent_LocationChanged;
                    parent.SizeChanged -= parent_SizeChanged;
                }

                backgroundForm.RemoveOwnedForm(this);
                backgroundForm.Close();
            }
        }

        #endregion

        #region Event Handlers

        void parent_LocationChanged(object sender, EventArgs e)
        {
            OnParentSizeLocationChanged();
        }

        void parent_SizeChanged(object sender, EventArgs e)
        {
            OnParentSizeLocationChanged();
        }

        #endregion

        #region Methods

        private void SetParent(Form parent)
        {
            // With neither a parent nor an active form, only the font is set and no overlay
            // appears.
            Form form = parent ?? Form.ActiveForm;

            if (form == null)
            {
                this.Font = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Point, 0x00);
                return;
            }

            if (darkenParentForm)
            {
                // Returning here avoids subscribing the parent handlers a second time.
                if (backgroundForm.Owner != null)
                    return;

                form.LocationChanged += parent_LocationChanged;
                form.SizeChanged += parent_SizeChanged;

                backgroundForm.Owner = form;
                // Owned forms stay above their owner, so the stack is parent, then overlay, then
                // dialog.
                base.Owner = backgroundForm;
                SetBackgroundFormSizeAndLocation();
                backgroundForm.Visible = true;
                backgroundForm.BringToFront();
            }
            else
            {
                // Without darkening, the overlay stays hidden and unowned, and the parent owns the
                // dialog directly.
                backgroundForm.Owner = null;
                backgroundForm.Visible = false;

                base.Owner = form;
                this.BringToFront();
            }
        }

        private void OnParentSizeLocationChanged()
        {
            SetBackgroundFormSizeAndLocation();
            // The dialog's owner is the overlay, so it is centered over the overlay's new bounds.
            base.CenterToParent();
        }

        private void SetBackgroundFormSizeAndLocation()
        {
            if (backgroundForm.Owner != null)
            {
                // With a client area whose top-left is at screen (108, 130), the overlay is placed
                // at (108, 130) and sized to the ClientSize, leaving the title bar and borders
                // uncovered. The else branch covers the whole window bounds instead.
                if (hideParentClientArea)
                {
                    backgroundForm.Location = backgroundForm.Owner.PointToScreen(new Point(0, 0));
                    backgroundForm.Size = backgroundForm.Owner.ClientSize;
                }
                else
                {
                    backgroundForm.Location = backgroundForm.Owner.Location;
                    backgroundForm.Size = backgroundForm.Owner.Size;
                }
            }
        }

        #endregion

        #region Windows Designer generated code

        /// <summary>
        /// Sets a 282 by 257 client area, a 12-point Verdana font and a fixed dialog border without
        /// maximize or minimize buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CfmMessageFormBase
            // 
            this.ClientSize = new System.Drawing.Size(282, 257);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CfmMessageFormBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
