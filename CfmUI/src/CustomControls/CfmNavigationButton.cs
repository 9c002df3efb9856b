/*
 * Navigation button that, with autorepeat enabled, keeps raising Click while held and speeds up
 * over time. A mouse down in the Normal state starts the start timer. Each start-timer tick while
 * the button is still pressed moves the state one step, from X1 to X2 to X3 and then ON, changes
 * the overlay colour and shortens the repeat interval. The repeat timer raises OnClick on every
 * tick. Once the state has left Normal, mouse up no longer stops the timers, so repeating goes on
 * until KillAutorepeat runs on the next press of this button or on a press or click of a sibling
 * button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
	public class CfmNavigationButton : RENTAVIA.WinForms.VistaButton.VistaButton
	{
		/// <summary>
		/// Steps of the autorepeat ramp: Normal means no repeating, and AutorepeatON is the last
		/// step, where further start-timer ticks change nothing.
		/// </summary>
		enum StateTag
		{
			Normal,
			AutorepeatX1,
			AutorepeatX2,
			AutorepeatX3,
			AutorepeatON
		}

		private StateTag state;
		private System.ComponentModel.IContainer components;

		private bool autorepeatEnabled = false;
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "false")]
		[Description("Enable or disable autorepeat mode.")]
		public bool AutorepeatEnabled
		{
			get { return autorepeatEnabled; }
			set { autorepeatEnabled = value; Invalidate(); }
		}

		private int autorepeatStartDelay = 500;
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "500")]
		[Description("The delay (in ms) for autorepeat to start.")]
		public int AutorepeatStartDelay
		{
			get { return autorepeatStartDelay; }
			set { autorepeatStartDelay = value;
				// Values below 100 become 100. The start timer keeps ticking at this interval
				// after repeating begins, so this value also spaces out each speed-up step.
				if (autorepeatStartDelay < 100) autorepeatStartDelay = 100;
				if (timerAutorepeatStart != null) timerAutorepeatStart.Interval = autorepeatStartDelay;
				Invalidate();
			}
		}

		private int autorepeatDelay = 1000;
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "1000")]
		[Description("The delay (in ms) for autorepeat.")]
		public int AutorepeatDelay
		{
			get { return autorepeatDelay; }
			set { autorepeatDelay = value;
				// Clamped to 100 but not pushed to the repeat timer, so it takes effect the next
				// time the ramp enters X1 or KillAutorepeat runs. With 1000 the steps repeat at
				// 1000, 500, 250 and then 125 ms.
				if (autorepeatDelay < 100) autorepeatDelay = 100;
				Invalidate();
			}
		}

		/// <summary>
		/// KillAutorepeat puts back these fixed values and overwrites any overlay colours set
		/// through the designer.
		/// </summary>
		private Color backColorOverlayPressed = Color.FromArgb(24, 48, 126);
		private Color backColorOverlay = Color.FromArgb(120, 153, 231);

		private Color autorepeatColorX1 = Color.LightCoral;
		[Category("Appearance")]
		[Description("Background color for X1 autorepeat")]
		[Browsable(true)]
		[DefaultValue(typeof(Color), "LightCoral")]
		public Color AutorepeatColorX1
		{
			get { return autorepeatColorX1; }
			set { autorepeatColorX1 = value; Invalidate(); }
		}

		private Color autorepeatColorX2 = Color.IndianRed;
		[Category("Appearance")]
		[Description("Background color for X2 autorepeat")]
		[Browsable(true)]
		[DefaultValue(typeof(Color), "IndianRed")]
		public Color AutorepeatColorX2
		{
			get { return autorepeatColorX2; }
			set { autorepeatColorX2 = value; Invalidate(); }
		}

		private Color autorepeatColorX3 = Color.Firebrick;
		[Category("Appearance")]
		[Description("Background color for X3 autorepeat")]
		[Browsable(true)]
		[DefaultValue(typeof(Color), "Firebrick")]
		public Color AutorepeatColorX3
		{
			get { return autorepeatColorX3; }
			set { autorepeatColorX3 = value; Invalidate(); }
		}

		private Color autorepeatColorX4 = Color.Red;
		[Category("Appearance")]
		[Description("Background color for X4 autorepeat")]
		[Browsable(true)]
		[DefaultValue(typeof(Color), "Firebrick")]
		public Color AutorepeatColorX4
		{
			get { return autorepeatColorX4; }
			set { autorepeatColorX4 = value; Invalidate(); }
		}

		/// <summary>
		/// Returns the button to Normal: it restores the overlay colours, stops both timers and
		/// resets the repeat interval to AutorepeatDelay.
		/// </summary>
		public void KillAutorepeat()
		{
			BackColorOverlayPressed = this.backColorOverlayPressed;
			BackColorOverlay = this.backColorOverlay;
			state = StateTag.Normal;
			timerAutorepeatStart.Enabled = false;
			timerAutorepeat.Enabled = false;
			timerAutorepeat.Interval = autorepeatDelay;
		}

		public CfmNavigationButton()
		{
			InitializeComponent();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A press during an active ramp stops it instead of starting a new one, so a second
			// press turns repeating off.
			if (autorepeatEnabled)
			{
				if (state == StateTag.Normal)
					timerAutorepeatStart.Enabled = true;
				else
					KillAutorepeat();
			}

			// Stops autorepeat on the other navigation buttons in the same parent, so only this
			// one can be repeating.
			CleanupSiblings();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Release stops the timers only before repeating has begun; after that the ramp
			// carries on without the button held.
			if (autorepeatEnabled && state == StateTag.Normal)
			{
				timerAutorepeat.Enabled = false;
				timerAutorepeatStart.Enabled = false;
			}

			base.OnMouseUp(e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		/// <summary>
		/// Goes through every control of the parent and calls KillAutorepeat on each
		/// CfmNavigationButton other than this one.
		/// </summary>
		private void CleanupSiblings()
		{
			for (int i = 0; i < Parent.Controls.Count; i++)
			{
				if (Parent.Controls[i] is CfmNavigationButton)
				{
					CfmNavigationButton btn = (CfmNavigationButton)Parent.Controls[i];
					if (btn != this)
						btn.KillAutorepeat();
				}
			}
		}

		/// <summary>
		/// Each tick raises the button's click, which is how repeated navigation happens.
		/// </summary>
		private void timerAutorepeat_Tick(object sender, System.EventArgs e)
		{
			OnClick(e);
		}

		private void timerAutorepeatStart_Tick(object sender, System.EventArgs e)
		{
			switch (state)
			{
				// On the first tick after the start delay, repeating begins at AutorepeatDelay if
				// the button is still held; if it has been released, both timers stop.
				case StateTag.Normal:
				{
					if (ButtonState == VistaButton.State.Pressed)
					{
						BackColorOverlayPressed = AutorepeatColorX1;
						BackColorOverlay = AutorepeatColorX1;
						state = StateTag.AutorepeatX1;
						timerAutorepeat.Interval = autorepeatDelay;
						timerAutorepeat.Enabled = true;
					}
					else
					{
						state = StateTag.Normal;
						timerAutorepeat.Enabled = false;
						timerAutorepeatStart.Enabled = false;
					}
					break;
				}

				// At each later step, a held button shows the next colour and the interval halves
				// again. If the button has been released, the state jumps to AutorepeatON and
				// keeps the current speed and colour.
				case StateTag.AutorepeatX1:
				{
					if (ButtonState == VistaButton.State.Pressed)
					{
						BackColorOverlayPressed = AutorepeatColorX2;
						BackColorOverlay = AutorepeatColorX2;
						state = StateTag.AutorepeatX2;
						timerAutorepeat.Interval = autorepeatDelay / 2;	// We're still ticking - time to tick faster!
					}
					else
					{
						state = StateTag.AutorepeatON;
					}
					break;
				}

				case StateTag.AutorepeatX2:
				{
					if (ButtonState == VistaButton.State.Pressed)
					{
						BackColorOverlayPressed = AutorepeatColorX3;
						BackColorOverlay = AutorepeatColorX3;
						state = StateTag.AutorepeatX3;
						timerAutorepeat.Interval = autorepeatDelay / 4;		// We're still ticking - time to tick faster!
					}
					else
					{
						state = StateTag.AutorepeatON;
					}
					break;
				}

				// The last step uses the X4 colour and one eighth of the delay, then goes straight
				// to AutorepeatON. At the 100 ms minimum this gives 12 ms.
				case StateTag.AutorepeatX3:
				{
					if (ButtonState == VistaButton.State.Pressed)
					{
						BackColorOverlayPressed = AutorepeatColorX4;
						BackColorOverlay = AutorepeatColorX4;
						state = StateTag.AutorepeatON;
						timerAutorepeat.Interval = autorepeatDelay / 8;	// We're still ticking - time to tick faster!
					}
					else
					{
						state = StateTag.AutorepeatON;
					}
					break;
				}

				case StateTag.AutorepeatON:
				{
					break;
				}
			}
		}

		/// <summary>
		/// Disposing the container also disposes both timers created on it in InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
			this.components = new System.ComponentModel.Container();
			this.timerAutorepeat = new System.Windows.Forms.Timer(this.components);
			this.timerAutorepeatStart = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			// timerAutorepeat
			//
			this.timerAutorepeat.Interval = 1000;
			this.timerAutorepeat.Tick += new System.EventHandler(this.timerAutorepeat_Tick);
			//
			// timerAutorepeatStart
			//
			this.timerAutorepeatStart.Interval = 500;
			this.timerAutorepeatStart.Tick += new System.EventHandler(this.timerAutorepeatStart_Tick);
			//
			// CfmNavigationButton
			//
			this.FlatAppearance.BorderSize = 0;
			this.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.ResumeLayout(false);
		}
		#endregion

		#region Private Variables

		private System.Windows.Forms.Timer timerAutorepeat;
		private System.Windows.Forms.Timer timerAutorepeatStart;

		#endregion

	}
}
