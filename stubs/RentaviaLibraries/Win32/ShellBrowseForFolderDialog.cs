// Stand-in for the outside library's shell "browse for folder/computer" dialog. The shell dialog
// cannot be had here, so a small window asks for the computer (or folder) name instead; the name
// entered is handed back in DisplayName and SelectedPath. Only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENTAVIA.Win32.ShellLib
{
    public static class ShellApi
    {
        /// <summary>Shell special folders that can be the root of the dialog.</summary>
        public enum CSIDL { CSIDL_DESKTOP = 0x0000, CSIDL_NETWORK = 0x0012 }
    }

    public class ShellBrowseForFolderDialog
    {
        public enum RootTypeOptions { BySpecialFolder, SpecialLocation, ByPath }

        [Flags]
        public enum BrowseInfoFlag
        {
            ReturnOnlyFSDirs = 0x0001, StatusText = 0x0004, NewDialogStyle = 0x0040,
            NoNewFolderButton = 0x0200, BrowseForComputer = 0x1000
        }

        /// <summary>Handle of the owning window.</summary>
        public IntPtr hwndOwner;
        public RootTypeOptions RootType { get; set; }
        public ShellApi.CSIDL RootSpecialFolder { get; set; }
        public BrowseInfoFlag DetailsFlags { get; set; }
        public string Title { get; set; }
        public string DisplayName { get; private set; }
        public string SelectedPath { get; private set; }

        public DialogResult ShowDialog()
        {
            using (var form = new Form { Text = Title ?? string.Empty, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                                         ClientSize = new Size(360, 90), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var name = new TextBox { Location = new Point(12, 12), Width = 336 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 50) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 50) };
                form.Controls.AddRange(new Control[] { name, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                Control owner = Control.FromHandle(hwndOwner);
                DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
                if (result == DialogResult.OK && name.Text.Trim().Length > 0)
                {
                    DisplayName = SelectedPath = name.Text.Trim();
                    return DialogResult.OK;
                }
                return DialogResult.Cancel;
            }
        }
    }
}
