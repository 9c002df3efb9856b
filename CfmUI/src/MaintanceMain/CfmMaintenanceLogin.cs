/*
 * Lists the maintenance users twice, in a list box and in a drop-down. Only a pick in the
 * drop-down does anything: it applies that user's rights through UserRightsContainer and then
 * raises LoggedInUserChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Environment;

namespace CfmUI.MaintanceMain
{
    /// <summary>
    /// Login page of maintenance: the known users, and the choice of who is working. Choosing a
    /// user applies that user's rights to the menu.
    /// </summary>
    public class CfmMaintenanceLogin : UserControl
    {
        public ListBox listBoxUsers;
        public ComboBox comboBoxUser;
        private Label labelUser;

        /// <summary>
        /// Raised after another user's rights were applied.
        /// </summary>
        public event EventHandler LoggedInUserChanged;

        public CfmMaintenanceLogin()
        {
            InitializeComponent();
        }

        public CfmUserRightsContainer UserRightsContainer { get; set; }

        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            // Only the list box selection is cleared; the drop-down choice and the rights already
            // applied stay as they were.
            listBoxUsers.ClearSelected();
        }

        private void comboBoxUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Until a rights container is assigned, picks change nothing and no event is raised.
            if (UserRightsContainer == null)
                return;
            // A cleared drop-down passes null, which the container treats as the default user.
            UserRightsContainer.ApplyUserRights(comboBoxUser.SelectedItem as string);
            if (LoggedInUserChanged != null)
                LoggedInUserChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.labelUser = new Label();
            this.comboBoxUser = new ComboBox();
            this.listBoxUsers = new ListBox();
            this.SuspendLayout();
            //
            // labelUser
            //
            this.labelUser.Location = new Point(12, 12);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new Size(120, 24);
            this.labelUser.Text = "User";
            //
            // comboBoxUser
            //
            this.comboBoxUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxUser.Location = new Point(140, 12);
            this.comboBoxUser.Name = "comboBoxUser";
            this.comboBoxUser.Size = new Size(240, 24);
            this.comboBoxUser.SelectedIndexChanged += new EventHandler(this.comboBoxUser_SelectedIndexChanged);
            //
            // listBoxUsers
            //
            this.listBoxUsers.Location = new Point(12, 48);
            this.listBoxUsers.Name = "listBoxUsers";
            this.listBoxUsers.Size = new Size(368, 200);
            //
            // CfmMaintenanceLogin
            //
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.comboBoxUser);
            this.Controls.Add(this.listBoxUsers);
            this.Name = "CfmMaintenanceLogin";
            this.Size = new Size(400, 260);
            this.ResumeLayout(false);
        }
    }
}
