/*
 * Wraps the shared message form in a one-line, standard message-box style call that shows a single
 * text item modally and returns the button the user chose.
 */
using System.Windows.Forms;

namespace CfmUI.Dialogs {
    public class CfmMessageBox : CfmMessageFormTemplate {
        
        public CfmMessageBox(string caption, string messageBoxString,
            MessageBoxButtons button, MessageBoxIcon icon, Form parent)
            : base(caption, new string[] { messageBoxString }, button, icon, parent, typeof(MessageFormItem)) {
        }

        /// <summary>
        /// Builds the dialog and blocks until it closes. The result comes from the Tag of the
        /// clicked button, which CloseForm stores as DialogResult.
        /// </summary>
        public static DialogResult Show(string caption, string messageBoxString, MessageBoxButtons button,
            MessageBoxIcon icon, Form parent) {
            CfmMessageBox dlg = new CfmMessageBox(caption, messageBoxString, button, icon, parent);
            return dlg.ShowDialog();
        }
    }
}
