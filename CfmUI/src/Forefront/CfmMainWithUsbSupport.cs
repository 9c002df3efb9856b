/*
 * Extends the main CFM form with a USB drive monitor, which is created and started when the
 * control is created at run time and stopped when its window handle is destroyed.
 */
using System;
using System.Windows.Forms;
using CfmUI.StateMachine;
using ZalrorioUIControls.DriveMonitor;
using System.ComponentModel;

namespace CfmUI.Forefront
{
    public class CfmMainWithUsbSupport : CfmMain
    {
        #region constructor(s)
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CfmMainWithUsbSupport()
        {
        }

        /// <summary>
        /// Genearal constructor
        /// </summary>
        public CfmMainWithUsbSupport(CfmUIStateController stateController) : base(stateController)
        {

        }
        #endregion
        #region Data members
        /// <summary>
        /// Stays null in the designer and until OnCreateControl runs, so code reading
        /// UsbDriveMonitor must allow for null.
        /// </summary>
        protected UsbDriveMonitor usbDriveMonitor;
        #endregion
        #region Properties
        [Browsable(false)]
        public UsbDriveMonitor UsbDriveMonitor
        {
            get { return usbDriveMonitor; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.CreateControl"/> event.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Skipping creation in design mode keeps the monitor from running inside the forms
            // designer.
            if (!DesignMode)
            {
                this.usbDriveMonitor = new UsbDriveMonitor();
                usbDriveMonitor.Start();
            }
        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.HandleDestroyed"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The null check covers design mode, where no monitor is created; the monitor is
            // stopped before the base handler runs.
            if (this.usbDriveMonitor != null)
                this.usbDriveMonitor.Stop();

            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
