using System.ComponentModel;
using System.Windows.Forms;
using CfmUI.CustomControls;
using System.Drawing;
namespace CfmUI.Forefront
{
    partial class CfmNavigationBar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmNavigationBar));
            this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.sliceForward = new CfmUI.CustomControls.CfmNavigationButton();
            this.sliceBack = new CfmUI.CustomControls.CfmNavigationButton();
            this.previousMarker = new CfmUI.CustomControls.CfmNavigationButton();
            this.nextMarker = new CfmUI.CustomControls.CfmNavigationButton();
            this.playForward = new CfmUI.CustomControls.CfmNavigationButtonCheck();
            this.playBack = new CfmUI.CustomControls.CfmNavigationButtonCheck();
            this.scrollBar = new CfmUI.CustomControls.CfmHScrollBar();
            this.moveForward = new CfmUI.CustomControls.CfmNavigationButton();
            this.moveBackward = new CfmUI.CustomControls.CfmNavigationButton();
            this.switchToLive = new CfmUI.CustomControls.CfmNavigationButton();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            resources.ApplyResources(this.tableLayout, "tableLayout");
            this.tableLayout.BackColor = System.Drawing.Color.Transparent;
            this.tableLayout.Controls.Add(this.sliceForward, 1, 0);
            this.tableLayout.Controls.Add(this.sliceBack, 1, 0);
            this.tableLayout.Controls.Add(this.previousMarker, 4, 0);
            this.tableLayout.Controls.Add(this.nextMarker, 5, 0);
            this.tableLayout.Controls.Add(this.playForward, 12, 0);
            this.tableLayout.Controls.Add(this.playBack, 11, 0);
            this.tableLayout.Controls.Add(this.scrollBar, 8, 0);
            this.tableLayout.Controls.Add(this.moveForward, 9, 0);
            this.tableLayout.Controls.Add(this.moveBackward, 7, 0);
            this.tableLayout.Controls.Add(this.switchToLive, 14, 0);
            this.tableLayout.Name = "tableLayout";
            // 
            // sliceForward
            // 
            this.sliceForward.AutorepeatDelay = 500;
            this.sliceForward.AutorepeatEnabled = true;
            this.sliceForward.BackColor = System.Drawing.Color.Transparent;
            this.sliceForward.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.sliceForward.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.sliceForward.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.sliceForward.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.sliceForward, "sliceForward");
            this.sliceForward.FlatAppearance.BorderSize = 0;
            this.sliceForward.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.sliceForward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sliceForward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sliceForward.ForeColor = System.Drawing.Color.White;
            this.sliceForward.Image = global::CfmUI.Properties.Resources.navigate_cursor_forward2;
            this.sliceForward.ImageSize = new System.Drawing.Size(32, 32);
            this.sliceForward.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.sliceForward.MaximumSize = new System.Drawing.Size(48, 48);
            this.sliceForward.MinimumSize = new System.Drawing.Size(48, 48);
            this.sliceForward.Name = "sliceForward";
            this.sliceForward.TextMaximumFontSize = ((byte)(70));
            this.sliceForward.TextMinimumFontSize = ((byte)(2));
            this.sliceForward.UseVisualStyleBackColor = true;
            this.sliceForward.Click += new System.EventHandler(this.sliceForwardBack_Click);
            // 
            // sliceBack
            // 
            this.sliceBack.AutorepeatDelay = 500;
            this.sliceBack.AutorepeatEnabled = true;
            this.sliceBack.BackColor = System.Drawing.Color.Transparent;
            this.sliceBack.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.sliceBack.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.sliceBack.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.sliceBack.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.sliceBack, "sliceBack");
            this.sliceBack.FlatAppearance.BorderSize = 0;
            this.sliceBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.sliceBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sliceBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sliceBack.ForeColor = System.Drawing.Color.White;
            this.sliceBack.Image = global::CfmUI.Properties.Resources.navigate_cursor_back2;
            this.sliceBack.ImageSize = new System.Drawing.Size(32, 32);
            this.sliceBack.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.sliceBack.MaximumSize = new System.Drawing.Size(48, 48);
            this.sliceBack.MinimumSize = new System.Drawing.Size(48, 48);
            this.sliceBack.Name = "sliceBack";
            this.sliceBack.TextMaximumFontSize = ((byte)(70));
            this.sliceBack.TextMinimumFontSize = ((byte)(2));
            this.sliceBack.UseVisualStyleBackColor = true;
            this.sliceBack.Click += new System.EventHandler(this.sliceForwardBack_Click);
            // 
            // previousMarker
            // 
            this.previousMarker.BackColor = System.Drawing.Color.Transparent;
            this.previousMarker.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.previousMarker.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.previousMarker.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.previousMarker.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.previousMarker, "previousMarker");
            this.previousMarker.FlatAppearance.BorderSize = 0;
            this.previousMarker.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.previousMarker.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.previousMarker.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.previousMarker.ForeColor = System.Drawing.Color.White;
            this.previousMarker.Image = global::CfmUI.Properties.Resources.navigate_back2;
            this.previousMarker.ImageSize = new System.Drawing.Size(32, 32);
            this.previousMarker.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.previousMarker.MaximumSize = new System.Drawing.Size(48, 48);
            this.previousMarker.MinimumSize = new System.Drawing.Size(48, 48);
            this.previousMarker.Name = "previousMarker";
            this.previousMarker.TextMaximumFontSize = ((byte)(70));
            this.previousMarker.TextMinimumFontSize = ((byte)(2));
            this.previousMarker.UseVisualStyleBackColor = true;
            this.previousMarker.Click += new System.EventHandler(this.PreviousNextMarkerScreen_Click);
            // 
            // nextMarker
            // 
            this.nextMarker.BackColor = System.Drawing.Color.Transparent;
            this.nextMarker.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.nextMarker.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.nextMarker.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.nextMarker.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.nextMarker, "nextMarker");
            this.nextMarker.FlatAppearance.BorderSize = 0;
            this.nextMarker.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.nextMarker.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.nextMarker.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.nextMarker.ForeColor = System.Drawing.Color.White;
            this.nextMarker.Image = global::CfmUI.Properties.Resources.navigate_forward2;
            this.nextMarker.ImageSize = new System.Drawing.Size(32, 32);
            this.nextMarker.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.nextMarker.MaximumSize = new System.Drawing.Size(48, 48);
            this.nextMarker.MinimumSize = new System.Drawing.Size(48, 48);
            this.nextMarker.Name = "nextMarker";
            this.nextMarker.TextMaximumFontSize = ((byte)(70));
            this.nextMarker.TextMinimumFontSize = ((byte)(2));
            this.nextMarker.UseVisualStyleBackColor = true;
            this.nextMarker.Click += new System.EventHandler(this.PreviousNextMarkerScreen_Click);
            // 
            // playForward
            // 
            resources.ApplyResources(this.playForward, "playForward");
            this.playForward.BackColor = System.Drawing.Color.Transparent;
            this.playForward.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.playForward.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.playForward.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.playForward.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.playForward.FlatAppearance.BorderSize = 0;
            this.playForward.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.playForward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.playForward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.playForward.Image = global::CfmUI.Properties.Resources.play_forward2;
            this.playForward.ImageSize = new System.Drawing.Size(32, 32);
            this.playForward.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.playForward.MaximumSize = new System.Drawing.Size(48, 48);
            this.playForward.MinimumSize = new System.Drawing.Size(48, 48);
            this.playForward.Name = "playForward";
            this.playForward.TextMaximumFontSize = ((byte)(70));
            this.playForward.TextMinimumFontSize = ((byte)(2));
            this.playForward.UseVisualStyleBackColor = true;
            this.playForward.CheckedChanged += new System.EventHandler(this.playForwardBack_CheckedChanged);
            // 
            // playBack
            // 
            resources.ApplyResources(this.playBack, "playBack");
            this.playBack.BackColor = System.Drawing.Color.Transparent;
            this.playBack.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.playBack.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.playBack.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.playBack.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.playBack.FlatAppearance.BorderSize = 0;
            this.playBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.playBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.playBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.playBack.Image = global::CfmUI.Properties.Resources.play_backward2;
            this.playBack.ImageSize = new System.Drawing.Size(32, 32);
            this.playBack.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.playBack.MaximumSize = new System.Drawing.Size(48, 48);
            this.playBack.MinimumSize = new System.Drawing.Size(48, 48);
            this.playBack.Name = "playBack";
            this.playBack.TextMaximumFontSize = ((byte)(70));
            this.playBack.TextMinimumFontSize = ((byte)(2));
            this.playBack.UseVisualStyleBackColor = true;
            this.playBack.CheckedChanged += new System.EventHandler(this.playForwardBack_CheckedChanged);
            // 
            // scrollBar
            // 
            this.scrollBar.AlwaysDrawFocusRectangle = false;
            resources.ApplyResources(this.scrollBar, "scrollBar");
            this.scrollBar.BackColor = System.Drawing.Color.Transparent;
            this.scrollBar.BarInnerColor = System.Drawing.Color.LightGray;
            this.scrollBar.BarOuterColor = System.Drawing.Color.SlateGray;
            this.scrollBar.BarPenColor = System.Drawing.Color.Silver;
            this.scrollBar.BorderRoundRectSize = new System.Drawing.Size(12, 12);
            this.scrollBar.DrawFocusRectangle = false;
            this.scrollBar.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(210)))), ((int)(((byte)(236)))));
            this.scrollBar.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(140)))), ((int)(((byte)(204)))));
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(210)))), ((int)(((byte)(236)))));
            this.scrollBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(140)))), ((int)(((byte)(204)))));
            this.scrollBar.ThumbPenColor = System.Drawing.Color.Lavender;
            this.scrollBar.ThumbRoundRectSize = new System.Drawing.Size(12, 12);
            this.scrollBar.ThumbSize = 40;
            this.scrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBar_Scroll);
            // 
            // moveForward
            // 
            this.moveForward.AutorepeatDelay = 2000;
            this.moveForward.AutorepeatEnabled = true;
            this.moveForward.BackColor = System.Drawing.Color.Transparent;
            this.moveForward.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.moveForward.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.moveForward.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.moveForward.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.moveForward, "moveForward");
            this.moveForward.FlatAppearance.BorderSize = 0;
            this.moveForward.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.moveForward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.moveForward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.moveForward.ForeColor = System.Drawing.Color.White;
            this.moveForward.Image = global::CfmUI.Properties.Resources.page_forward2;
            this.moveForward.ImageSize = new System.Drawing.Size(32, 32);
            this.moveForward.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.moveForward.MaximumSize = new System.Drawing.Size(48, 48);
            this.moveForward.MinimumSize = new System.Drawing.Size(48, 48);
            this.moveForward.Name = "moveForward";
            this.moveForward.TextMaximumFontSize = ((byte)(70));
            this.moveForward.TextMinimumFontSize = ((byte)(2));
            this.moveForward.UseVisualStyleBackColor = true;
            this.moveForward.Click += new System.EventHandler(this.MoveForwardBackward_Click);
            // 
            // moveBackward
            // 
            resources.ApplyResources(this.moveBackward, "moveBackward");
            this.moveBackward.AutorepeatDelay = 2000;
            this.moveBackward.AutorepeatEnabled = true;
            this.moveBackward.BackColor = System.Drawing.Color.Transparent;
            this.moveBackward.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.moveBackward.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.moveBackward.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.moveBackward.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.moveBackward.FlatAppearance.BorderSize = 0;
            this.moveBackward.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.moveBackward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.moveBackward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.moveBackward.ForeColor = System.Drawing.Color.White;
            this.moveBackward.Image = global::CfmUI.Properties.Resources.page_backward2;
            this.moveBackward.ImageSize = new System.Drawing.Size(32, 32);
            this.moveBackward.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.moveBackward.MaximumSize = new System.Drawing.Size(48, 48);
            this.moveBackward.MinimumSize = new System.Drawing.Size(48, 48);
            this.moveBackward.Name = "moveBackward";
            this.moveBackward.TextMaximumFontSize = ((byte)(70));
            this.moveBackward.TextMinimumFontSize = ((byte)(2));
            this.moveBackward.UseVisualStyleBackColor = true;
            this.moveBackward.Click += new System.EventHandler(this.MoveForwardBackward_Click);
            // 
            // switchToLive
            // 
            this.switchToLive.BackColor = System.Drawing.Color.Transparent;
            this.switchToLive.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.switchToLive.BackColorHighlight = System.Drawing.Color.AliceBlue;
            this.switchToLive.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.switchToLive.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.switchToLive, "switchToLive");
            this.switchToLive.FlatAppearance.BorderSize = 0;
            this.switchToLive.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.switchToLive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.switchToLive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.switchToLive.ForeColor = System.Drawing.Color.White;
            this.switchToLive.ImageSize = new System.Drawing.Size(36, 36);
            this.switchToLive.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.switchToLive.MaximumSize = new System.Drawing.Size(100, 48);
            this.switchToLive.MinimumSize = new System.Drawing.Size(48, 48);
            this.switchToLive.Name = "switchToLive";
            this.switchToLive.TextMaximumFontSize = ((byte)(70));
            this.switchToLive.TextMinimumFontSize = ((byte)(2));
            this.switchToLive.UseVisualStyleBackColor = true;
            this.switchToLive.Click += new System.EventHandler(this.switchToLive_Click);
            // 
            // CfmNavigationBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayout);
            this.Name = "CfmNavigationBar";
            this.Load += new System.EventHandler(this.CfmNavigationBar_Load);
            this.tableLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tableLayout;
        private CfmNavigationButton sliceForward;
        private CfmNavigationButton sliceBack;
        private CfmNavigationButton previousMarker;
        private CfmNavigationButtonCheck playBack;
        private CfmNavigationButton moveBackward;
        private CfmHScrollBar scrollBar;
        private CfmNavigationButton moveForward;
        private CfmNavigationButtonCheck playForward;
        private CfmNavigationButton nextMarker;
        protected CfmNavigationButton switchToLive;
    }
}
