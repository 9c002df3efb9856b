using CfmUI.Properties;
using CfmUI.StateMachine;
using System.ComponentModel;
using System.Windows.Forms;

namespace CfmUI.Forefront
{
    /// <summary>
    /// Task Bar specific to the Bedside end-use mode.
    /// </summary>
    public class CfmTaskBarBedside : CfmTaskBar
    {
        /// <summary>
        /// This is a separate private field from the base class field of the same name, so each
        /// class disposes only its own container.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Public constructor.
        /// </summary>
        public CfmTaskBarBedside()
        {
            // The base constructor has already built and wired all the buttons. This only creates
            // the empty container.
            InitializeComponent();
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
