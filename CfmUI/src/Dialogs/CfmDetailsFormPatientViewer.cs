/*
 * Read-only variant of the patient details form: both constructors disable the create-study
 * button, and the creation override throws if reached anyway. The location policy comes from the
 * shared state controller, and no study data subscription type is requested. Dispose releases this
 * class's component container before the base cleanup.
 */
using System;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.SharedSettings;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    public class CfmDetailsFormPatientViewer : CfmDetailsFormPatient
    {
        private System.ComponentModel.IContainer components;

        public CfmDetailsFormPatientViewer()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the designer step cannot re-enable the button.
            buttonCreateStudy.Enabled = false;
        }

        public CfmDetailsFormPatientViewer(CfmUIStateController stateController, Forefront.CfmMain parentControl) : base(stateController, parentControl)
        {
            InitializeComponent();
            buttonCreateStudy.Enabled = false;
        }

        protected override void CreateStudyInContext()
        {
            // Any caller that bypasses the disabled button gets an exception instead of a created
            // study.
            throw new ApplicationException("Viewer is not allowed to create studies.");
        }

        protected override ECfmLocationPolicy GetLocationPolicy()
        {
            // Defers to the state controller, so this form follows the application-wide policy.
            return stateController.GetLocationPolicy();
        }

        protected override ECfmStudyDataSubscriptionType ClientSubscriptionType
        {
            get
            {
                return ECfmStudyDataSubscriptionType.None;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, including when components is null.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
