using CfmUI.Properties;
using CfmUI.StateMachine;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CfmUI.Forefront
{
    /// <summary>
    /// Task Bar specific to the CFM Viewer end-use mode.
    /// </summary>
    public class CfmTaskBarViewer : CfmTaskBar
    {
        private IContainer components;

        /// <summary>
        /// public constructor
        /// </summary>
        public CfmTaskBarViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ensure that the record / mark on button renders useful icons.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set after base.OnLoad, this replaces the record icon assigned by the base designer
            // with the globe icon.
            buttonRecordOrSelectLocation.Image = Resources.globe;
        }

        /// <summary>
        /// Adjust buttons as needed for CFM viewer.
        /// </summary>
        /// <param name="currentUIStateTag"></param>
        protected override void AdjustButtons(ECfmUIStateTag currentUIStateTag)
        {
            // The base must run first so the Enabled value set below overrides it. Unknown tags
            // still throw in the base before reaching this. In every sampling or navigation state,
            // this disables the button the base may have enabled.
            base.AdjustButtons(currentUIStateTag);

            // the record / select location button is only enabled while no study is selected.
            if (currentUIStateTag == ECfmUIStateTag.NoStudy)
                buttonRecordOrSelectLocation.Enabled = true;
            else
                buttonRecordOrSelectLocation.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
