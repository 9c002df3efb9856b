using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// One step of a <see cref="CfmWizard"/>: a header on top, the step's buttons on the right
    /// (the OK-or-cancel button at the bottom) and its content in the rest. The step tells its
    /// wizard to finish or to show another step through the Fire* methods.
    /// </summary>
    public class CfmBaseTab : UserControl
    {
        protected static readonly Logger log = LogManager.GetCurrentClassLogger();

        protected Label headerLabel;
        protected Button okOrCancelButton;
        protected Panel buttonsPanel;
        protected Panel panelTop;
        protected Panel contentPanel;

        /// <summary>
        /// Asks the wizard to close with OK.
        /// </summary>
        internal event EventHandler OkClick;

        /// <summary>
        /// Asks the wizard to close with Cancel.
        /// </summary>
        internal event EventHandler CancelClick;

        /// <summary>
        /// Asks the wizard to show the step named by the first parameter, handing it the second.
        /// </summary>
        internal event EventHandler<NextTabSelectedEventArgs> NextTabSelected;

        public CfmBaseTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The step's title, shown in its header.
        /// </summary>
        public string Header
        {
            get { return headerLabel.Text; }
            set { headerLabel.Text = value; }
        }

        /// <summary>
        /// True once the wizard has shown this step.
        /// </summary>
        public bool Visited { get; set; }

        /// <summary>
        /// Called by the wizard each time it shows this step, with what the previous step handed
        /// on (null for the first step).
        /// </summary>
        public virtual void OnWizardTabSelected(object parameters)
        {
        }

        /// <summary>
        /// The OK-or-cancel button cancels the wizard unless a step overrides it.
        /// </summary>
        protected virtual void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            FireCancelClick(this);
        }

        protected void FireOkClick(object sender)
        {
            if (OkClick != null)
                OkClick(sender, EventArgs.Empty);
        }

        protected void FireCancelClick(object sender)
        {
            if (CancelClick != null)
                CancelClick(sender, EventArgs.Empty);
        }

        protected void FireNextTabSelected(string tabName, object sender, object parameters)
        {
            if (NextTabSelected != null)
                NextTabSelected(sender, new NextTabSelectedEventArgs(tabName, parameters));
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.headerLabel = new Label();
            this.buttonsPanel = new Panel();
            this.okOrCancelButton = new Button();
            this.contentPanel = new Panel();
            this.panelTop.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // panelTop: the corner above the buttons, right of the header
            //
            this.panelTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelTop.Location = new Point(779, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(203, 44);
            //
            // headerLabel
            //
            this.headerLabel.Font = new Font("Verdana", 14F, FontStyle.Bold);
            this.headerLabel.Location = new Point(3, 3);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(779, 38);
            this.headerLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // buttonsPanel
            //
            this.buttonsPanel.Controls.Add(this.okOrCancelButton);
            this.buttonsPanel.Dock = DockStyle.Right;
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new Size(203, 537);
            //
            // okOrCancelButton
            //
            this.okOrCancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.okOrCancelButton.FlatStyle = FlatStyle.Flat;
            this.okOrCancelButton.Location = new Point(6, 470);
            this.okOrCancelButton.Name = "okOrCancelButton";
            this.okOrCancelButton.Size = new Size(190, 60);
            this.okOrCancelButton.Text = "Cancel";
            this.okOrCancelButton.Click += new EventHandler(this.OkOrCancelButton_Click);
            //
            // contentPanel
            //
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Name = "contentPanel";
            //
            // CfmBaseTab
            //
            // The header and the corner are children of the step itself (the steps' designers
            // order them there); the docked panels keep below them.
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.buttonsPanel);
            this.Name = "CfmBaseTab";
            this.Padding = new Padding(0, 44, 0, 0);
            this.Size = new Size(982, 581);
            this.panelTop.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// What a step hands on when it asks for the next one.
        /// </summary>
        internal class NextTabSelectedEventArgs : EventArgs
        {
            public readonly string TabName;
            public readonly object Parameters;

            public NextTabSelectedEventArgs(string tabName, object parameters)
            {
                TabName = tabName;
                Parameters = parameters;
            }
        }
    }
}
