/*
 * Lays out a details dialog: a column of four menu buttons beside a paged menu area, and below
 * them a paged area holding an on-screen keyboard, date picker, time picker, image preview or
 * blank page. Checking a menu button selects the menu page named "panel" plus the button's name,
 * hides the lower area and calls ChangeSize. ShowKeyboardPanel picks the lower page and shrinks
 * the header and menu area to make room for it, expanding through the base class when not yet
 * expanded. OnExpanded and OnCollapsed place all three areas from the corner properties at the
 * end, which rewrite their backing fields on every read.
 */
using System;
using System.Windows.Forms;
using CfmUI.Forefront;
using CfmShared;
using System.Drawing;
using CfmUI.StateMachine;
using CfmUI.CustomControls;

namespace CfmUI.Dialogs
{
    public partial class CfmDetailsForm : CfmBaseForm
    {
        #region Methods
        public CfmDetailsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the state controller and parent control to the base form, which keeps them as
        /// stateController and parentControl.
        /// </summary>
        public CfmDetailsForm(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
            InitializeComponent();
        }
        #endregion

        #region UI controls handling methods
        protected override void OnClosed(EventArgs e)
        {
            // Detaches the saved handler so a closed form no longer reacts to UI state changes.
            if (this.stateController != null)
            {
                stateController.UIStateChanged -= savedUIStateChangedHandler;
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Wired to both Click and CheckedChanged of every menu button, and to the form's Click. It
        /// acts only for a RadioButton that is now checked, so an unchecking event and a click on
        /// the form itself do nothing.
        /// </summary>
        protected virtual void MainMenuCheckedChanged(object sender, EventArgs e)
        {

            if (sender is RadioButton)
            {
                RadioButton sendersbutton = (RadioButton)sender;
                if (sendersbutton != null && sendersbutton.Checked)
                {
                    // For example, btnMenu3 maps to "panelbtnMenu3". If no page has that name, the
                    // selected page stays as it is, but the keyboard is still hidden and
                    // ChangeSize still runs.
                    string searchControlName = "panel" + sendersbutton.Name;
                    for (int i = 0; i < this.multiPaneControlMenu.Count; i++)
                    {
                        if (this.multiPaneControlMenu.Controls[i].Name == searchControlName)
                        {
                            this.multiPaneControlMenu.SelectedPage = (RENTAVIA.WinForms.MultiPanel.MultiPanePage)this.multiPaneControlMenu.Controls[i];
                            break;
                        }
                    }

                    this.ShowKeyboardPanel(false);
                    this.ChangeSize();
                }
            }
        }

        /// <summary>
        /// Asks for the keyboard page, which the two-argument overload swaps for the blank page
        /// when the parent's touchscreen keyboard is off.
        /// </summary>
        public void ShowKeyboardPanel(bool show)
        {
            ShowKeyboardPanel(show, KEYBOARD_CTL_PAGES.PAGE_KEYBOARD);
        }

        public void SetPreviewImage(Image snapshotBitmap)
        {
            this.customCfmPictureBox.Image = snapshotBitmap;
        }

        public int PreviewPosition
        {
            get { return customCfmPictureBox.Position; }
            // Passes the value straight through to the picture box; this form keeps no copy.
            set { customCfmPictureBox.Position = value; }
        }

        public void ShowKeyboardPanel(bool show, KEYBOARD_CTL_PAGES page)
        {
            bool showkeyboard = true;
            // With the touchscreen keyboard off, a keyboard request becomes the blank page and
            // showkeyboard is false. When show is true, nothing is then made visible or resized,
            // and only the blank page is selected.
            if (!this.parentControl.IsTouchscreenKeyboardActive && page == KEYBOARD_CTL_PAGES.PAGE_KEYBOARD)
            {
                page = KEYBOARD_CTL_PAGES.PAGE_BLANK;
                showkeyboard = false;
            }

            // Defaults to the keyboard page for any value the switch does not list.
            RENTAVIA.WinForms.MultiPanel.MultiPanePage pageToOpen = multiPanePageKeyboard;
            switch (page)
            {
                case KEYBOARD_CTL_PAGES.PAGE_BLANK:
                    pageToOpen = this.multiPanePageBlank;
                    break;
                case KEYBOARD_CTL_PAGES.PAGE_KEYBOARD:
                    pageToOpen = this.multiPanePageKeyboard;
                    break;
                case KEYBOARD_CTL_PAGES.PAGE_DATE:
                    pageToOpen = this.multiPanePageDatePicker;
                    break;
                case KEYBOARD_CTL_PAGES.PAGE_TIME:
                    pageToOpen = this.multiPanePageTimePicker;
                    break;
                case KEYBOARD_CTL_PAGES.PAGE_PREVIEW:
                    pageToOpen = this.multiPanePagePreview;
                    break;
            }

            //set blank first to force changed event
            multiPaneControlKeyboard.SelectedPage = multiPanePageBlank;

            if (show)
            {
                if (showkeyboard)
                {
                    multiPaneControlKeyboard.Visible = true;

                    if (!CfmBaseForm.isExpanded)
                    {
                        // Expand is left to the base class, which is expected to end in OnExpanded
                        // and so set all sizes.
                        this.Expand();
                    }
                    else
                    {
                        //no changed event fired since isExpanded is true
                        panelHeader.Height = panelHeader.Location.Y + this.MainPanelExtendedSize;
                        // Header at Y 8 with the default extended size of 306 gives both areas a
                        // height of 314.
                        multiPaneControlMenu.Height = panelHeader.Location.Y + this.MainPanelExtendedSize;
                    }
                }
            }
            else
            {
                //no changed event fired
                multiPaneControlKeyboard.Visible = false;

                // Visible must be false before this is read, because
                // ExpandedRightBottomPositionMainPanel takes the extended size while the keyboard
                // area is visible and the full form height only when it is hidden. With Height 614
                // and the header at Y 8 this gives 610 - 8 = 602.
                panelHeader.Height = this.ExpandedRightBottomPositionMainPanel.Y - this.ExpandedLeftTopPositionMainPanel.Y;
                multiPaneControlMenu.Height = this.ExpandedRightBottomPositionMainPanel.Y - this.ExpandedLeftTopPositionMainPanel.Y;
            }
            // The chosen page is selected even when the area stays hidden, so it is already in
            // place when it is next shown.
            multiPaneControlKeyboard.SelectedPage = pageToOpen;
            
        }

        protected override void OnExpanded()
        {
            // With HDX 8, HDY 8 and HDW 160, the menu area starts at X 8 + 160 + 2 = 170 and runs
            // to Width - 4.
            panelHeader.Location = new Point(HDX, HDY); // header start position
            panelHeader.Width = HDW;
            panelHeader.Height = this.ExpandedRightBottomPositionMainPanel.Y - this.ExpandedLeftTopPositionMainPanel.Y;
            multiPaneControlMenu.Location = this.ExpandedLeftTopPositionMainPanel;
            multiPaneControlMenu.Height = this.ExpandedRightBottomPositionMainPanel.Y - this.ExpandedLeftTopPositionMainPanel.Y;
            multiPaneControlMenu.Width = this.ExpandedRightBottomPositionMainPanel.X - this.ExpandedLeftTopPositionMainPanel.X;

            // The keyboard area starts at Y 306 + 8 + 8 = 322 with the default extended size and
            // reaches down to Height - 4.
            multiPaneControlKeyboard.Location = this.ExpandedLeftTopPositionKeybPanel;
            multiPaneControlKeyboard.Height = this.ExpandedRightBottomPositionKeybPanel.Y - this.ExpandedLeftTopPositionKeybPanel.Y;
            multiPaneControlKeyboard.Width = this.ExpandedRightBottomPositionKeybPanel.X - this.ExpandedLeftTopPositionKeybPanel.X;
        }

        protected override void OnCollapsed()
        {
            multiPaneControlKeyboard.Visible = false;

            panelHeader.Location = new Point(HDX, HDY); // header start position
            panelHeader.Width = HDW;
            panelHeader.Height = this.CollapsedRightBottomPositionMainPanel.Y - this.CollapsedLeftTopPositionMainPanel.Y;
            multiPaneControlMenu.Location = this.CollapsedLeftTopPositionMainPanel;
            multiPaneControlMenu.Height = this.CollapsedRightBottomPositionMainPanel.Y - this.CollapsedLeftTopPositionMainPanel.Y;
            multiPaneControlMenu.Width = this.CollapsedRightBottomPositionMainPanel.X - this.CollapsedLeftTopPositionMainPanel.X;

            // CollapsedRightBottomPositionKeybPanel returns the top-left point, so the width and
            // height worked out here come to zero for the hidden keyboard area.
            multiPaneControlKeyboard.Location = this.CollapsedLeftTopPositionKeybPanel;
            multiPaneControlKeyboard.Height = this.CollapsedRightBottomPositionKeybPanel.Y - this.CollapsedLeftTopPositionKeybPanel.Y;
            multiPaneControlKeyboard.Width = this.CollapsedRightBottomPositionKeybPanel.X - this.CollapsedLeftTopPositionKeybPanel.X;
        }



        #endregion
        #region Dlg extending

        /// <summary>
        /// Each corner property recomputes its point from the current layout, stores it in the
        /// matching protected field and returns a copy; being virtual, a derived dialog can change
        /// the layout by overriding them.
        /// </summary>
        protected virtual Point ExpandedLeftTopPositionMainPanel
        {
            get
            {
                expandedLeftTopPositionMainPanel.X = panelHeader.Location.X + panelHeader.Width + 2;
                expandedLeftTopPositionMainPanel.Y = panelHeader.Location.Y + 0;
                return expandedLeftTopPositionMainPanel;
            }
        }
        protected virtual Point ExpandedRightBottomPositionMainPanel
        {
            get
            {
                expandedRightBottomPositionMainPanel.X = this.Width -4;
                // While the keyboard area is visible, the bottom is read from the field as last
                // written by ExpandedLeftTopPositionMainPanel, not from the property, so that
                // property should be read first for the value to be current. At header Y 8 the
                // bottom is 8 + 306 = 314.
                expandedRightBottomPositionMainPanel.Y = this.multiPaneControlKeyboard.Visible ?
                    expandedLeftTopPositionMainPanel.Y + this.MainPanelExtendedSize :
                    this.Height - 4;
                return expandedRightBottomPositionMainPanel;
            }
        }

        protected virtual Point CollapsedLeftTopPositionMainPanel
        {
            get
            {
                collapsedLeftTopPositionMainPanel.X = panelHeader.Location.X + panelHeader.Width + 2;
                collapsedLeftTopPositionMainPanel.Y = panelHeader.Location.Y + 0;
                return collapsedLeftTopPositionMainPanel;
            }
        }
        protected virtual Point CollapsedRightBottomPositionMainPanel
        {
            get
            {
                // The 4-pixel inset from the form's right and bottom edges matches the expanded
                // bottom-right corners.
                collapsedRightBottomPositionMainPanel.X = this.Width- 4;
                collapsedRightBottomPositionMainPanel.Y = this.Height -4;
                return collapsedRightBottomPositionMainPanel;
            }
        }




        protected virtual Point ExpandedLeftTopPositionKeybPanel
        {
            get
            {
                expandedLeftTopPositionKeybPanel.X = HDX;
                // Leaves an 8-pixel gap below the menu area: 306 + 8 + 8 = 322 by default.
                expandedLeftTopPositionKeybPanel.Y = this.MainPanelExtendedSize + HDY+8;
                return expandedLeftTopPositionKeybPanel;
            }
        }
        protected virtual Point ExpandedRightBottomPositionKeybPanel
        {
            get
            {
                expandedRightBottomPositionKeybPanel.X = this.Width- 4;
                expandedRightBottomPositionKeybPanel.Y = this.Height - 4;
                return expandedRightBottomPositionKeybPanel;
            }
        }
        protected virtual Point CollapsedLeftTopPositionKeybPanel
        {
            get
            {
                collapsedLeftTopPositionKeybPanel.X = HDX;
                // Reading CollapsedLeftTopPositionMainPanel here also refreshes its field from the
                // header's current position.
                collapsedLeftTopPositionKeybPanel.Y = this.CollapsedLeftTopPositionMainPanel.Y + 8;
                return collapsedLeftTopPositionKeybPanel;
            }
        }
        protected virtual Point CollapsedRightBottomPositionKeybPanel
        {
            get
            {
                // Returns the top-left field as it stands, so the result is only current after
                // CollapsedLeftTopPositionKeybPanel has been read.
                return collapsedLeftTopPositionKeybPanel;
            }
        }
        #endregion




    }
}
