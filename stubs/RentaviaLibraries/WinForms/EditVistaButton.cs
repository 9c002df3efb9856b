// Stand-in for the outside WinForms controls library's EditVistaButton: a Vista button whose label
// can be edited in place. Clicking it opens an edit box over the button; keys typed there are
// raised as this control's KeyPress; ShowLabel(false) closes the box and keeps the edited text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.VistaButton
{
    public class EditVistaButton : UserControl
    {
        private readonly VistaButton button = new VistaButton();
        private readonly TextBox editBox = new TextBox();

        public EditVistaButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            button.Dock = DockStyle.Fill;
            editBox.Visible = false;
            editBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            editBox.TextAlign = HorizontalAlignment.Center;
            Controls.Add(editBox);
            Controls.Add(button);
            button.Click += (s, e) => { ShowLabel(true); OnClick(e); };
            editBox.KeyPress += (s, e) => OnKeyPress(e);
            editBox.TextChanged += (s, e) => { if (editBox.Visible) button.Text = editBox.Text; };
            editBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ShowLabel(false); };
        }

        /// <summary>The label shown on the button.</summary>
        public string ButtonText
        {
            get { return button.Text; }
            set { button.Text = value ?? string.Empty; if (editBox.Visible) editBox.Text = button.Text; }
        }

        /// <summary>A second label held for the caller (the committed copy of ButtonText).</summary>
        public string ButtonTextEx { get; set; }

        /// <summary>The text in the edit box.</summary>
        public string EditBoxText { get { return editBox.Text; } }

        /// <summary>Opens the edit box over the button with its label, or closes it and keeps the
        /// edited text as the label.</summary>
        public void ShowLabel(bool show)
        {
            if (show)
            {
                editBox.Text = button.Text;
                editBox.Bounds = new Rectangle(4, Math.Max(0, (Height - editBox.Height) / 2), Math.Max(1, Width - 8), editBox.Height);
                editBox.Visible = true;
                editBox.BringToFront();
                editBox.Focus();
                editBox.SelectAll();
            }
            else if (editBox.Visible)
            {
                button.Text = editBox.Text;
                editBox.Visible = false;
            }
        }

        public Color BackColorBaseline { get { return button.BackColorBaseline; } set { button.BackColorBaseline = value; } }
        public Color BackColorOverlay { get { return button.BackColorOverlay; } set { button.BackColorOverlay = value; } }
        public Color BackColorOverlayPressed { get { return button.BackColorOverlayPressed; } set { button.BackColorOverlayPressed = value; } }
        public int CornerRadius { get { return button.CornerRadius; } set { button.CornerRadius = value; } }
    }
}
