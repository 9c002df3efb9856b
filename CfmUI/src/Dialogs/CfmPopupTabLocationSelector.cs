/*
 * Lets the user choose a location address in a list picker on a popup tab and confirm it. On load
 * the picker is preselected with the state controller's current address and filled with configured
 * locations. Each selection change updates the accept button and SelectedAddressAndPort, and
 * accepting raises the tab's OK click.
 */
using CfmUI.StateMachine;
using System;
using System.Windows.Forms;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabLocationSelector : CfmPopupTab
    {
        CfmUIStateController stateController;

        /// <summary>
        /// Constructs an instance of a CfmPopupTabLocationSelector object.
        /// </summary>
        public CfmPopupTabLocationSelector( CfmUIStateController stateController )
        {
            InitializeComponent();

            this.stateController = stateController;
        }

        #region protected methods

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // The handler is attached before the preselection is assigned, so any change event
            // raised by that assignment already reaches it.
            locationPicker.SelectedLocationChanged += new EventHandler(locationPicker_SelectedLocationChanged);

            locationPicker.SelectedAddress = stateController.Data.CurrentLocationAddressAndPort;
            locationPicker.ConfiguredLocations = CfmUIConfigurationShortcut.GetLocations();
        }

        #endregion

        #region private methods

        void locationPicker_SelectedLocationChanged(object sender, EventArgs e)
        {
            // A null selection disables accepting, so OK cannot be raised without an address.
            if (locationPicker.SelectedAddress == null)
            {
                acceptSelectedButton.Enabled = false;
            }
            else
            {
                acceptSelectedButton.Enabled = true;
            }
            this.SelectedAddressAndPort = locationPicker.SelectedAddress;
        }

        /// <summary>
        /// Set only by the selection handler, so it stays null until the picker reports a change.
        /// </summary>
        public string SelectedAddressAndPort
        {
            get;
            private set;
        }

        void acceptSelectedButton_Click(object sender, EventArgs e)
        {
            FireOkClick(this);
        }

        #endregion
    }
}
