using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Modal dialog that shows its steps one at a time, starting with the first. A step moves
    /// the wizard on to another step by name and can hand it a parameter; Back returns to the
    /// step shown before. The wizard closes with OK or Cancel when a step asks for it.
    /// </summary>
    public class CfmWizard : Form
    {
        private readonly CfmBaseTab[] wizardTabs;
        private readonly CfmUIStateController stateController;
        private readonly Stack<CfmBaseTab> history = new Stack<CfmBaseTab>();
        private CfmBaseTab currentTab;
        private bool finished;
        private Panel tabPanel;
        private Panel navigationPanel;
        private Button backButton;

        public CfmWizard(params CfmBaseTab[] tabs)
            : this(tabs, null)
        {
        }

        public CfmWizard(CfmBaseTab[] tabs, CfmUIStateController stateController)
        {
            if (tabs == null || tabs.Length == 0)
                throw new ArgumentException("A wizard needs at least one tab.", "tabs");

            this.wizardTabs = tabs;
            this.stateController = stateController;
            InitializeComponent();

            Size largest = Size.Empty;
            foreach (CfmBaseTab tab in wizardTabs)
            {
                tab.OkClick += Tab_OkClick;
                tab.CancelClick += Tab_CancelClick;
                tab.NextTabSelected += Tab_NextTabSelected;
                largest = new Size(Math.Max(largest.Width, tab.Width), Math.Max(largest.Height, tab.Height));
            }
            ClientSize = new Size(largest.Width, largest.Height + navigationPanel.Height);
        }

        /// <summary>
        /// The steps in the order they were given.
        /// </summary>
        public CfmBaseTab[] WizardTabs
        {
            get { return wizardTabs; }
        }

        /// <summary>
        /// The montage chosen on the electrode configuration step (its selector's Tag).
        /// </summary>
        public object SelectedElectrodesConfiguration { get; set; }

        /// <summary>
        /// The step showing now.
        /// </summary>
        public CfmBaseTab CurrentTab
        {
            get { return currentTab; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowTab(wizardTabs[0], null);
        }

        /// <summary>
        /// Shows a message with one OK button; with soundAlarm the alarm sounds until it is closed.
        /// </summary>
        public static void ShowSimpleMessage(string header, string body, bool soundAlarm, CfmUIStateController stateController)
        {
            ShowTabs(new CfmBaseTab[] { new CfmPopupTabSimpleMessage(header, body, soundAlarm) }, stateController);
        }

        /// <summary>
        /// Like <see cref="ShowSimpleMessage"/>, but the message closes by itself after the given
        /// seconds, with a count-down bar when showProgress is set.
        /// </summary>
        public static void ShowSimpleMessageWithAutoClose(string header, string body, bool soundAlarm,
            int autoCloseSeconds, bool showProgress, CfmUIStateController stateController)
        {
            ShowTabs(new CfmBaseTab[] { new CfmPopupTabSimpleMessage(header, body, soundAlarm, autoCloseSeconds, showProgress) }, stateController);
        }

        /// <summary>
        /// Asks a question with one button per choice. Returns the index of the choice taken, or
        /// -1 when the wizard was closed without one.
        /// </summary>
        public static int ShowMultichoice(string header, string question, CfmUIStateController stateController, string[] choices)
        {
            MultichoiceTab tab = new MultichoiceTab(header, question, choices);
            ShowTabs(new CfmBaseTab[] { tab }, stateController);
            return tab.Choice;
        }

        private static DialogResult ShowTabs(CfmBaseTab[] tabs, CfmUIStateController stateController)
        {
            using (CfmWizard wizard = new CfmWizard(tabs, stateController))
            {
                Form owner = null;
                if (stateController != null && stateController.Data != null && stateController.Data.MainFrameControl != null)
                    owner = stateController.Data.MainFrameControl.ParentForm;
                return owner != null ? wizard.ShowDialog(owner) : wizard.ShowDialog();
            }
        }

        private void ShowTab(CfmBaseTab tab, object parameters)
        {
            tabPanel.SuspendLayout();
            if (currentTab != null)
                tabPanel.Controls.Remove(currentTab);
            currentTab = tab;
            tab.Dock = DockStyle.Fill;
            tabPanel.Controls.Add(tab);
            tabPanel.ResumeLayout(true);

            // the caption that comes with the first header takes its room from the form, not the steps
            Size client = ClientSize;
            Text = tab.Header;
            ClientSize = client;
            backButton.Visible = history.Count > 0;
            tab.Visited = true;
            tab.OnWizardTabSelected(parameters);
        }

        private CfmBaseTab FindTab(string tabName)
        {
            foreach (CfmBaseTab tab in wizardTabs)
            {
                if (tab.GetType().Name == tabName || tab.Name == tabName)
                    return tab;
            }
            throw new ArgumentException("The wizard has no tab named " + tabName, "tabName");
        }

        private void Tab_NextTabSelected(object sender, CfmBaseTab.NextTabSelectedEventArgs e)
        {
            CfmBaseTab next = FindTab(e.TabName);
            if (currentTab != null && next != currentTab)
                history.Push(currentTab);
            ShowTab(next, e.Parameters);
        }

        private void Tab_OkClick(object sender, EventArgs e)
        {
            Finish(DialogResult.OK);
        }

        private void Tab_CancelClick(object sender, EventArgs e)
        {
            Finish(DialogResult.Cancel);
        }

        private void Finish(DialogResult result)
        {
            // Only the first answer counts: a step's background work may still report after the
            // wizard was asked to close.
            if (finished || IsDisposed)
                return;
            finished = true;
            DialogResult = result;
            Close();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (history.Count > 0)
                ShowTab(history.Pop(), null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (CfmBaseTab tab in wizardTabs)
                {
                    tab.OkClick -= Tab_OkClick;
                    tab.CancelClick -= Tab_CancelClick;
                    tab.NextTabSelected -= Tab_NextTabSelected;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabPanel = new Panel();
            this.navigationPanel = new Panel();
            this.backButton = new Button();
            this.navigationPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // tabPanel
            //
            this.tabPanel.Dock = DockStyle.Fill;
            this.tabPanel.Name = "tabPanel";
            //
            // navigationPanel
            //
            this.navigationPanel.Controls.Add(this.backButton);
            this.navigationPanel.Dock = DockStyle.Bottom;
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new Size(982, 40);
            //
            // backButton
            //
            this.backButton.Location = new Point(6, 4);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(120, 32);
            this.backButton.Text = "< Back";
            this.backButton.Visible = false;
            this.backButton.Click += new EventHandler(this.backButton_Click);
            //
            // CfmWizard
            //
            this.BackColor = Color.DarkGray;
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.navigationPanel);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CfmWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.navigationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The step <see cref="ShowMultichoice"/> shows: the question and one button per choice.
        /// </summary>
        private class MultichoiceTab : CfmPopupTab
        {
            public int Choice { get; private set; }

            public MultichoiceTab(string header, string question, string[] choices)
            {
                Choice = -1;
                Header = header;
                // A choice must be made: there is no cancel on this step.
                okOrCancelButton.Visible = false;

                Label questionLabel = new Label();
                questionLabel.Dock = DockStyle.Fill;
                questionLabel.Font = new Font("Verdana", 12F);
                questionLabel.Text = question;
                contentPanel.Controls.Add(questionLabel);

                for (int i = 0; i < choices.Length; i++)
                {
                    Button choiceButton = new Button();
                    choiceButton.FlatStyle = FlatStyle.Flat;
                    choiceButton.Location = new Point(6, 6 + i * 66);
                    choiceButton.Size = new Size(190, 60);
                    choiceButton.Tag = i;
                    choiceButton.Text = choices[i];
                    choiceButton.Click += choiceButton_Click;
                    buttonsPanel.Controls.Add(choiceButton);
                }
            }

            private void choiceButton_Click(object sender, EventArgs e)
            {
                Choice = (int)((Control)sender).Tag;
                FireOkClick(this);
            }
        }
    }
}
