namespace CfmUI.Dialogs
{
    partial class CfmSessionFilterTabSaveFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmSessionFilterTabSaveFilter));
            this.multiPaneControl = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.multiPanePageKeyboard = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmKeyboard = new CfmUI.CustomControls.CfmKeyboard();
            this.multiPanePageEmpty = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonSave = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.textBoxFilterName = new CfmUI.CustomControls.CfmTextBox();
            System.Windows.Forms.Label labelFilterName = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.multiPaneControl.SuspendLayout();
            this.multiPanePageKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.buttonSave);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonSave, 0);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.textBoxFilterName);
            this.contentPanel.Controls.Add(labelFilterName);
            // 
            // labelFilterName
            // 
            resources.ApplyResources(labelFilterName, "labelFilterName");
            labelFilterName.Name = "labelFilterName";
            // 
            // multiPaneControl
            // 
            resources.ApplyResources(this.multiPaneControl, "multiPaneControl");
            this.multiPaneControl.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControl.Controls.Add(this.multiPanePageKeyboard);
            this.multiPaneControl.Controls.Add(this.multiPanePageEmpty);
            this.multiPaneControl.Name = "multiPaneControl";
            this.multiPaneControl.SelectedIndex = 1;
            this.multiPaneControl.SelectedPage = this.multiPanePageEmpty;
            this.multiPaneControl.SelectedTab = this.multiPanePageEmpty;
            // 
            // multiPanePageKeyboard
            // 
            this.multiPanePageKeyboard.Border = true;
            this.multiPanePageKeyboard.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageKeyboard.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RaisedOuter;
            this.multiPanePageKeyboard.BorderWidth = 1;
            this.multiPanePageKeyboard.Caption = false;
            this.multiPanePageKeyboard.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageKeyboard.CaptionHeight = 24;
            this.multiPanePageKeyboard.CaptionText = "Panel Caption";
            this.multiPanePageKeyboard.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageKeyboard.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageKeyboard.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageKeyboard.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageKeyboard.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageKeyboard.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageKeyboard.Controls.Add(this.cfmKeyboard);
            this.multiPanePageKeyboard.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageKeyboard.ImageInCaption = null;
            this.multiPanePageKeyboard.ImageShow = false;
            this.multiPanePageKeyboard.Name = "multiPanePageKeyboard";
            resources.ApplyResources(this.multiPanePageKeyboard, "multiPanePageKeyboard");
            this.multiPanePageKeyboard.TextAntialias = true;
            // 
            // cfmKeyboard
            // 
            resources.ApplyResources(this.cfmKeyboard, "cfmKeyboard");
            this.cfmKeyboard.BackColor = System.Drawing.Color.DarkGray;
            this.cfmKeyboard.KeyBackColor = System.Drawing.Color.LightSlateGray;
            this.cfmKeyboard.KeyForeColor = System.Drawing.Color.White;
            this.cfmKeyboard.Name = "cfmKeyboard";
            // 
            // multiPanePageEmpty
            // 
            this.multiPanePageEmpty.Border = true;
            this.multiPanePageEmpty.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageEmpty.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RaisedOuter;
            this.multiPanePageEmpty.BorderWidth = 1;
            this.multiPanePageEmpty.Caption = false;
            this.multiPanePageEmpty.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageEmpty.CaptionHeight = 24;
            this.multiPanePageEmpty.CaptionText = "Panel Caption";
            this.multiPanePageEmpty.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageEmpty.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageEmpty.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageEmpty.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageEmpty.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageEmpty.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageEmpty.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageEmpty.ImageInCaption = null;
            this.multiPanePageEmpty.ImageShow = false;
            this.multiPanePageEmpty.Name = "multiPanePageEmpty";
            resources.ApplyResources(this.multiPanePageEmpty, "multiPanePageEmpty");
            this.multiPanePageEmpty.TextAntialias = true;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonSave.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonSave.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonSave.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.TextMaximumFontSize = ((byte)(70));
            this.buttonSave.TextMinimumFontSize = ((byte)(2));
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textBoxFilterName
            // 
            this.textBoxFilterName.AllowSpace = false;
            this.textBoxFilterName.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxFilterName, "textBoxFilterName");
            this.textBoxFilterName.Name = "textBoxFilterName";
            this.textBoxFilterName.WatermarkText = null;
            this.textBoxFilterName.TextChanged += new System.EventHandler(this.textBoxFilterName_TextChanged);
            this.textBoxFilterName.Click += new System.EventHandler(this.textBox_Click);
            // 
            // CfmSessionFilterTabSaveFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.multiPaneControl);
            this.Header = headerLabel.Text;
            this.Name = "CfmSessionFilterTabSaveFilter";
            this.Controls.SetChildIndex(this.multiPaneControl, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.headerLabel, 0);
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.multiPaneControl.ResumeLayout(false);
            this.multiPanePageKeyboard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion

        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControl;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageKeyboard;
        private CfmUI.CustomControls.CfmKeyboard cfmKeyboard;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageEmpty;
        private CustomControls.CfmRecordingWizardButton buttonSave;
        private CustomControls.CfmTextBox textBoxFilterName;
    }
}
