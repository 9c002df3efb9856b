// Stand-in for the outside UI-controls library's on-screen keyboard: a panel of key buttons that
// never take the focus and type into whichever control of the window has it. Each key is raised
// as that control's KeyDown/KeyPress (so its handlers can refuse it), then typed into it when it
// is a text box.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZalrorioUIControls.Keyboard
{
    public class OnscreenKeyboard : UserControl
    {
        private static readonly string[] Rows = { "1234567890-", "qwertyuiop", "asdfghjkl'", "zxcvbnm,./" };
        private const string Shift = "Shift", Space = "Space", Back = "Back", Enter = "Enter";

        /// <summary>A key that clicks without taking the focus away from the text being edited.</summary>
        private class Key : Button
        {
            public Key() { SetStyle(ControlStyles.Selectable, false); FlatStyle = FlatStyle.Flat; TabStop = false; }
        }

        private readonly TableLayoutPanel grid = new TableLayoutPanel();
        private Color keyBackColor = Color.WhiteSmoke, keyForeColor = Color.Black;
        private bool shifted;

        public OnscreenKeyboard()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            grid.Dock = DockStyle.Fill;
            grid.ColumnCount = 1;
            grid.RowCount = Rows.Length + 1;
            for (int i = 0; i < grid.RowCount; i++) grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / grid.RowCount));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (string row in Rows) grid.Controls.Add(MakeRow(Array.ConvertAll(row.ToCharArray(), c => c.ToString())));
            grid.Controls.Add(MakeRow(new[] { Shift, Space, Back, Enter }));
            Controls.Add(grid);
        }

        public Color KeyBackColor { get { return keyBackColor; } set { keyBackColor = value; Recolor(this); } }
        public Color KeyForeColor { get { return keyForeColor; } set { keyForeColor = value; Recolor(this); } }

        private void Recolor(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Key) { c.BackColor = keyBackColor; c.ForeColor = keyForeColor; }
                else Recolor(c);
            }
        }

        private Control MakeRow(string[] keys)
        {
            var row = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 1, ColumnCount = keys.Length, Margin = Padding.Empty };
            row.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            foreach (string k in keys)
            {
                row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, k == Space ? 300 : 100));
                var key = new Key { Text = k, Tag = k, Dock = DockStyle.Fill, Margin = new Padding(1), BackColor = keyBackColor, ForeColor = keyForeColor };
                key.Click += KeyClick;
                row.Controls.Add(key);
            }
            return row;
        }

        private void KeyClick(object sender, EventArgs e)
        {
            string k = (string)((Control)sender).Tag;
            switch (k)
            {
                case Shift: shifted = !shifted; ShowCase(this); return;
                case Space: Type(' '); return;
                case Back: Type('\b'); return;
                case Enter: Type('\r'); return;
            }
            Type((shifted ? k.ToUpperInvariant() : k)[0]);
            if (shifted) { shifted = false; ShowCase(this); }
        }

        private void ShowCase(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                string k = c.Tag as string;
                if (c is Key && k != null && k.Length == 1) c.Text = shifted ? k.ToUpperInvariant() : k;
                else ShowCase(c);
            }
        }

        private static readonly MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);

        private void Type(char c)
        {
            Form form = FindForm();
            Control target = form != null ? form.ActiveControl : null;
            while (target is ContainerControl && ((ContainerControl)target).ActiveControl != null) target = ((ContainerControl)target).ActiveControl;
            if (target == null) return;
            target.Focus();
            Keys code = c == '\b' ? Keys.Back : c == '\r' ? Keys.Enter : c == ' ' ? Keys.Space : Keys.None;
            if (code != Keys.None)
            {
                var down = new KeyEventArgs(code);
                onKeyDown.Invoke(target, new object[] { down });
                if (down.Handled) return;
            }
            var press = new KeyPressEventArgs(c);
            onKeyPress.Invoke(target, new object[] { press });
            var box = target as TextBoxBase;
            if (press.Handled || box == null || box.ReadOnly) return;
            if (c == '\b')
            {
                if (box.SelectionLength == 0 && box.SelectionStart > 0) box.Select(box.SelectionStart - 1, 1);
                box.SelectedText = string.Empty;
            }
            else if (c == '\r')
            {
                var textBox = box as TextBox;
                if (box.Multiline && (textBox == null || textBox.AcceptsReturn)) box.SelectedText = Environment.NewLine;
            }
            else box.SelectedText = c.ToString();
        }
    }
}
