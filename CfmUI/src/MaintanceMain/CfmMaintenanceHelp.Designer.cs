namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceHelp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceHelp));
            this.buttonKbd = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.buttonFwd = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.buttonBack = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.webBrowserHelp = new System.Windows.Forms.WebBrowser();
            this.panelKeyboard = new RENTAVIA.WinForms.PanelEx.PanelEx();
            this.onscreenKeyboard1 = new ZalrorioUIControls.Keyboard.OnscreenKeyboard();
            this.panelKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonKbd
            // 
            this.buttonKbd.BackColor = System.Drawing.Color.Transparent;
            this.buttonKbd.BackColorOverlay = System.Drawing.Color.LightSlateGray;
            this.buttonKbd.FlatAppearance.BorderSize = 0;
            this.buttonKbd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonKbd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonKbd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonKbd, "buttonKbd");
            this.buttonKbd.Image = global::CfmUI.Properties.Resources.Keyboard1;
            this.buttonKbd.ImageSize = new System.Drawing.Size(52, 52);
            this.buttonKbd.ImageSizePressed = new System.Drawing.Size(52, 52);
            this.buttonKbd.Name = "buttonKbd";
            this.buttonKbd.TextMaximumFontSize = ((byte)(70));
            this.buttonKbd.TextMinimumFontSize = ((byte)(2));
            this.buttonKbd.UseVisualStyleBackColor = true;
            this.buttonKbd.Click += new System.EventHandler(this.buttonKbd_Click);
            // 
            // buttonFwd
            // 
            this.buttonFwd.BackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.BackColorOverlay = System.Drawing.Color.LightSlateGray;
            this.buttonFwd.FlatAppearance.BorderSize = 0;
            this.buttonFwd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonFwd, "buttonFwd");
            this.buttonFwd.Image = global::CfmUI.Properties.Resources.forward_64x64;
            this.buttonFwd.ImageSize = new System.Drawing.Size(42, 42);
            this.buttonFwd.ImageSizePressed = new System.Drawing.Size(42, 42);
            this.buttonFwd.Name = "buttonFwd";
            this.buttonFwd.TextMaximumFontSize = ((byte)(70));
            this.buttonFwd.TextMinimumFontSize = ((byte)(2));
            this.buttonFwd.UseVisualStyleBackColor = true;
            this.buttonFwd.Click += new System.EventHandler(this.buttonFwd_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.BackColor = System.Drawing.Color.Transparent;
            this.buttonBack.BackColorOverlay = System.Drawing.Color.LightSlateGray;
            this.buttonBack.FlatAppearance.BorderSize = 0;
            this.buttonBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Image = global::CfmUI.Properties.Resources.back_64x64;
            this.buttonBack.ImageSize = new System.Drawing.Size(42, 42);
            this.buttonBack.ImageSizePressed = new System.Drawing.Size(42, 42);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.TextMaximumFontSize = ((byte)(70));
            this.buttonBack.TextMinimumFontSize = ((byte)(2));
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // webBrowserHelp
            // 
            this.webBrowserHelp.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowserHelp, "webBrowserHelp");
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.ScriptErrorsSuppressed = true;
            this.webBrowserHelp.GotFocus += new System.EventHandler(this.webBrowserHelp_GotFocus);
            this.webBrowserHelp.WebBrowserShortcutsEnabled = false;
            // 
            // panelKeyboard
            // 
            resources.ApplyResources(this.panelKeyboard, "panelKeyboard");
            this.panelKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.panelKeyboard.Border = true;
            this.panelKeyboard.BorderColor = System.Drawing.Color.Gray;
            this.panelKeyboard.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Packaged;
            this.panelKeyboard.BorderWidth = 3;
            this.panelKeyboard.Caption = false;
            this.panelKeyboard.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelKeyboard.CaptionHeight = 24;
            this.panelKeyboard.CaptionText = "Panel Caption";
            this.panelKeyboard.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelKeyboard.CaptionTextColor = System.Drawing.Color.Black;
            this.panelKeyboard.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelKeyboard.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelKeyboard.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelKeyboard.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelKeyboard.Controls.Add(this.onscreenKeyboard1);
            this.panelKeyboard.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelKeyboard.ImageInCaption = null;
            this.panelKeyboard.ImageShow = false;
            this.panelKeyboard.Name = "panelKeyboard";
            this.panelKeyboard.TextAntialias = true;
            // 
            // onscreenKeyboard1
            // 
            resources.ApplyResources(this.onscreenKeyboard1, "onscreenKeyboard1");
            this.onscreenKeyboard1.BackColor = System.Drawing.Color.DarkGray;
            this.onscreenKeyboard1.ForeColor = System.Drawing.Color.Black;
            this.onscreenKeyboard1.KeyBackColor = System.Drawing.Color.SlateGray;
            this.onscreenKeyboard1.KeyForeColor = System.Drawing.Color.White;
            this.onscreenKeyboard1.Name = "onscreenKeyboard1";
            // 
            // CfmMaintenanceHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.panelKeyboard);
            this.Controls.Add(this.buttonKbd);
            this.Controls.Add(this.buttonFwd);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.webBrowserHelp);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceHelp";
            this.panelKeyboard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowserHelp;
        private RENTAVIA.WinForms.VistaButton.VistaButton buttonFwd;
        private RENTAVIA.WinForms.VistaButton.VistaButton buttonBack;
        private RENTAVIA.WinForms.VistaButton.VistaButton buttonKbd;
        private RENTAVIA.WinForms.PanelEx.PanelEx panelKeyboard;
        private ZalrorioUIControls.Keyboard.OnscreenKeyboard onscreenKeyboard1;
    }
}
