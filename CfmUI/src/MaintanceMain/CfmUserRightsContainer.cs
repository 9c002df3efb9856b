// Stand-in for the maintenance user accounts and their rights. No file of the project says where
// accounts are kept or how they are checked: the users are the names listed, one a line, in
// CfmMaintenanceUsers.txt in the configuration folder, and none is asked for a password. Without
// users the menu stays open to the default user; with users, the buttons that can be withheld from
// users stay disabled until one of them is logged in.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CfmShared.Environment;
using CfmShared.SharedSettings;

namespace CfmUI.MaintanceMain
{
    /// <summary>
    /// The maintenance users and what they may open: the menu buttons of the given panel that
    /// take part in user rights.
    /// </summary>
    public class CfmUserRightsContainer
    {
        private readonly Control menuPanel;
        private readonly List<string> users = new List<string>();
        private string loggedInUser;

        public CfmUserRightsContainer(Control menuPanel)
        {
            this.menuPanel = menuPanel;
            string file = Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, "CfmMaintenanceUsers.txt");
            if (File.Exists(file))
                users.AddRange(File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0));
        }

        public bool HasUsers
        {
            get { return users.Count > 0; }
        }

        /// <summary>
        /// Fills the user list and the user choice.
        /// </summary>
        public void Load(ListBox usersList, ComboBox userChoice)
        {
            usersList.Items.Clear();
            userChoice.Items.Clear();
            foreach (string user in users)
            {
                usersList.Items.Add(user);
                userChoice.Items.Add(user);
            }
        }

        /// <summary>
        /// Applies the rights of whoever the user choice shows, nobody when it is empty.
        /// </summary>
        public void ApplyDefaultUserRights(ComboBox userChoice)
        {
            ApplyUserRights(userChoice.SelectedItem as string);
        }

        /// <summary>
        /// Enables the menu buttons the user may open; null is the default user.
        /// </summary>
        public void ApplyUserRights(string user)
        {
            loggedInUser = user != null && users.Contains(user) ? user : null;
            foreach (Control control in menuPanel.Controls)
            {
                ICfmUserRightsParticipant participant = control as ICfmUserRightsParticipant;
                if (participant != null)
                    control.Enabled = !(participant.CanDisableForUsers && HasUsers && loggedInUser == null);
            }
        }
    }
}
