/*
 * A recording wizard tab that can ask the user to confirm shutting down the computer. On Yes, it
 * hands the shell helper a shutdown target chained to the application group target, then asks the
 * state controller to exit. The controller may be null, in which case the target is still set but
 * exit is not requested.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CfmShared.Helpers;
using CfmUI.StateMachine;
using CfmUI.Properties;

namespace CfmUI.Dialogs
{
	public class CfmRecordingTab : CfmBaseTab
	{
		/// <summary>
		/// Null after the parameterless constructor, so ShutDownComputer checks it before use.
		/// </summary>
		protected CfmUIStateController			stateController;

		private System.ComponentModel.IContainer		components = null;
		
		public					CfmRecordingTab()
		{
			InitializeComponent();

			// the state controller needs to be set outside the constructor
			stateController = null;
		}

		public				CfmRecordingTab( CfmUIStateController stateController )
		{
			InitializeComponent();

			this.stateController = stateController;
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{

		}
		protected void ShutdownComputerWithPrompt( )
		{
			CfmMessageBox dlg = new CfmMessageBox( Resources.ShutdownConfirmationTitle , 
				Resources.ShutdownConfirmationText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, this.ParentForm );
			// Copies the tab's font so the prompt matches it.
			dlg.Font = this.Font;
			dlg.ShowDialog();
			// Any other result, such as No or closing the box, leaves the computer running.
			if( dlg.DialogResult == DialogResult.Yes )
			{
				ShutDownComputer();
			}
		}
		private void ShutDownComputer(  )
		{
			// The shutdown target's NextTarget is the application group, and the chain is set
			// before ExitApplication runs.
			CfmShellHelper.ShellTarget nextTarget = new CfmShellHelper.ShellTarget( 
				CfmShellHelper.Default.ShellCommandShutDown , "" , CfmShellHelper.ShellTargetType.Shutdown );
			nextTarget.NextTarget = new CfmShellHelper.ShellTarget( 
				CfmShellHelper.Default.BedsideUIApplicationGroupName );
			CfmShellHelper.Default.SetNextShellTarget( nextTarget );

			if( stateController != null )
			{
				stateController.ExitApplication();
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while base cleanup
			// always runs.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonsPanel.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// okOrCancelButton
			// 
			this.okOrCancelButton.FlatAppearance.BorderSize = 0;
			this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.okOrCancelButton.Location = new System.Drawing.Point( 6, 4 );
			// 
			// headerLabel
			// 
			this.headerLabel.Text = "Recording wizard step";
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Size = new System.Drawing.Size( 203, 537 );
			this.Header = this.headerLabel.Text;
			// 
			// CfmRecordingTab
			// 
			this.Name = "CfmRecordingTab";
			this.buttonsPanel.ResumeLayout( false );
			this.panelTop.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion
	}
}
