/*
 * Help screen that shows a localized HTML help page in an embedded browser, with back and forward
 * navigation, an optional on-screen keyboard and an optional looping alert sound. The constructor
 * maps the help mode to a page file name and resolves it through GetFullHelpURI under the
 * executable's help folder, falling back from the regional culture to its parent culture and then
 * to EN. It then points the browser at that page, or leaves it with no page if resolution fails. A
 * caller that wants sound calls InitiateAudibleAlert; after that the mute button toggles playback
 * through PlayAudibleAlert, and closing the form stops it. Input language and IME are reset
 * whenever the browser gains focus or the keyboard opens.
 */
using CfmUI.Containers;
using CfmUI.Forefront;
using CfmUI.StateMachine;
using ZalrorioUIControls.Keyboard;
using NLog;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;
//======================================================================================
namespace CfmUI.Dialogs
{
  //====================================================================================
  public class CfmDetailsFormHelp : CfmBaseForm
  {
    private static readonly Logger log = LogManager.GetCurrentClassLogger();
    private SoundPlayer soundPlayer;
    /// <summary>
    /// True only while the looping sound plays; PlayAudibleAlert changes it together with the mute
    /// button image.
    /// </summary>
    bool isSoundPlaying;


    /// <summary>
    /// The directory and culture values are read once when the form is built, so a later culture
    /// change does not affect help lookups.
    /// </summary>
    string m_directoryName = Path.GetDirectoryName(Application.ExecutablePath);
    string m_language_Region = CultureInfo.CurrentCulture.Name;
    string m_language_Parent = CultureInfo.CurrentCulture.Parent.Name;
    /// <summary>
    /// The constructor replaces this according to the help mode before GetFullHelpURI is called.
    /// </summary>
    string m_filename = "default.html";

    public string GetFullHelpURI()
    {
      string language = m_language_Region;

      string fullPath = Path.Combine(m_directoryName, "help", language, m_filename);
      if (!File.Exists(fullPath))
      {
        // The country specific help system doesn't exist. Try to use the parent.
        language = m_language_Parent;
        fullPath = Path.Combine(m_directoryName, "help", language, m_filename);

        log.Warn("Help system for {0} does not exist. Trying parent {1} with filename {2}", m_language_Region, language, fullPath);

        if (!File.Exists(fullPath))
        {
          // ...but the parent help file doesn't exist. Try to use the default English language.
          language = "EN";
          fullPath = Path.Combine(m_directoryName, "help", language, m_filename);

          log.Warn("Help system for {0} does not exist. Trying {1} with filename {2}", m_language_Parent, language, fullPath);
        }
      }

      string result = string.Empty;
      // The last candidate is checked again; if even the EN file is missing, the result stays an
      // empty string.
      if (File.Exists(fullPath))
      {
        //(copied from client) assumes the doc path is under the exe's path and appends language+filename of help doc
        result = new Uri(fullPath).AbsoluteUri;
      }
      else
      {
        log.Error("Help system for {0} does not exist. Unable to switch to Parent or English!!!", m_language_Region);
      }
      return result;
    }
    //------------------------------------------------------------------------------
    public enum EHelpMode
    {
      /// <summary>
      /// BPC and BPC1 both open bpc_1.html; the values after BPC count on from 1, so BPC1 is 2 and
      /// BPC5 is 6.
      /// </summary>
      OBM = 0,
      BPC = 1, //pseudo case for startup, to accomodate publishing with different WHITE/GRAY file preferences - use BPC1
      BPC1,
      BPC2,
      BPC3,
      BPC4,
      BPC5
    };
    //------------------------------------------------------------------------------
    public CfmDetailsFormHelp()
    {
      InitializeComponent();
      // Overrides the designer setting of true, so script errors in help pages are reported.
      webBrowserHelp.ScriptErrorsSuppressed = false;
    }
    //------------------------------------------------------------------------------
    public CfmDetailsFormHelp(CfmUIStateController stateController, CfmMain parentControl, EHelpMode mode)
      : base(stateController, parentControl)
    {
      InitializeComponent();

      this.isSoundPlaying = false; //default to be silent

      if (!this.DesignMode)
      {
        // The player exists only at run time, so in design mode PlayAudibleAlert finds it null and
        // does nothing; Load reads the sound file now, before any alert is requested.
        soundPlayer = new SoundPlayer();
        soundPlayer.SoundLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Resources\DOUBLE.WAV.wav");
        soundPlayer.Load();
      }

      webBrowserHelp.ScriptErrorsSuppressed = false;

      if (!parentControl.IsTouchscreenKeyboardActive)
      {
        // The keyboard button is offered only when the parent reports the touchscreen keyboard as
        // active.
        buttonKbd.Visible = false;
      }

      try
      {
        // The default label shares OBM's branch, so any mode value not listed opens default.html.
        switch (mode)
        {
          case EHelpMode.BPC:
          case EHelpMode.BPC1:
            m_filename = "bpc_1.html";
            break;
          case EHelpMode.BPC2:
            m_filename = "bpc_2.html";
            break;
          case EHelpMode.BPC3:
            m_filename = "bpc_3.html";
            break;
          case EHelpMode.BPC4:
            m_filename = "bpc_4.html";
            break;
          case EHelpMode.BPC5:
            m_filename = "bpc_5.html";
            break;

          default:
          case EHelpMode.OBM:
          {
            m_filename = "default.html";
            break;
          }
        }

        // If no help file exists the URI is empty, the Uri constructor below throws, and the catch
        // clears the browser URL instead of letting construction fail.
        string uri = GetFullHelpURI();
        log.Warn("Accessing help system as Uri: " + uri + "\n");

        webBrowserHelp.Url = new Uri(uri, UriKind.Absolute);
      }
      catch (Exception ex)
      {
        log.Warn("Could not open the help file. Exception message:\n  " + ex.Message);
        webBrowserHelp.Url = null;
      }

      // When the browser takes focus, its GotFocus handler sets the input language and IME.
      webBrowserHelp.Focus();
    }
    //------------------------------------------------------------------------------
    //
    public void InitiateAudibleAlert(bool alert)
    {
      // With no alert the mute button is hidden; with an alert it is shown and toggled, which from
      // the initial silent state starts looping playback. A second call with true would toggle it
      // off again.
      if (!alert)
      {
        // then this help screen does not have sound, so nix the speaker opportunity
        vistaButtonMute.Visible = false;
      }
      else
      {
        vistaButtonMute.Visible = true;
        ToggleAudibleAlert();
      }
    }
      //------------------------------------------------------------------------------
    private void ToggleAudibleAlert()
    {
      PlayAudibleAlert(!this.isSoundPlaying);
      // Both PlayAudibleAlert() and ToggleAudibleAlert return void because
      // we can't be assured we will catch a command at an enumerable point unless
      // we spell it out.  It is not guaranteed that a later receipt from the server
      // that requests us to NOT play the sound will be received before the condition changes that we want 
      // to allow for isSoundPlaying==false
    }
    //------------------------------------------------------------------------------
    private void PlayAudibleAlert(bool bPlay)
    {
      if (this.soundPlayer != null)
      {
        // Only a real change of state has an effect: asking to play while playing, or to stop
        // while silent, leaves the player and the image untouched.
        if (!bPlay && this.isSoundPlaying)
        {
          this.vistaButtonMute.Image = Properties.Resources.soundoff;
          this.isSoundPlaying = false;
          this.soundPlayer.Stop();
        }
        else if (bPlay && !this.isSoundPlaying)
        {
          this.vistaButtonMute.Image = Properties.Resources.soundon;
          this.isSoundPlaying = true;
          // PlayLooping repeats until Stop is called, either by the mute button or when the form
          // closes.
          this.soundPlayer.PlayLooping();
        }
      }
    }
    //------------------------------------------------------------------------------
    protected override void OnClosing(CancelEventArgs e)
    {
      // Stops any looping sound before the form closes, so playback does not outlive the help
      // screen.
      this.PlayAudibleAlert(false); //wrapping this function in case more is required per close in a derived class
      base.OnClosing(e);
    }
  //------------------------------------------------------------------------------
  private void buttonBack_Click(object sender, EventArgs e)
    {
      // Back and forward use the browser's own navigation history.
      webBrowserHelp.GoBack();
    }
    //------------------------------------------------------------------------------
    private void buttonFwd_Click(object sender, EventArgs e)
    {
      webBrowserHelp.GoForward();
    }
    //------------------------------------------------------------------------------
    private void buttonKbd_Click(object sender, EventArgs e)
    {
      // Toggles the keyboard panel; an Orchid overlay and a 42x42 image mark the open state, and
      // closing restores the designer values of LightSlateGray and 52x52.
      if (panelKeyboard.Visible)
      {
        panelKeyboard.Hide();
        this.buttonKbd.BackColorOverlay = Color.LightSlateGray;
        this.buttonKbd.ImageSize = new Size(52, 52);
      }
      else
      {
        if (!IsExpanded)
        {
          this.Expand();
        }

        panelKeyboard.Show();
        this.buttonKbd.BackColorOverlay = Color.Orchid;
        this.buttonKbd.ImageSize = new Size(42, 42);

        // Set input language and IME for Chinese
        SetInputLanguageAndIME();
      }
    }
    //------------------------------------------------------------------------------
    #region ResourceInitializationAuto
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Hosts the help page; its designer settings turn off drag-and-drop and browser shortcuts and
    /// anchor it on all sides, so it resizes with the form.
    /// </summary>
    private System.Windows.Forms.WebBrowser webBrowserHelp;
    private RENTAVIA.WinForms.VistaButton.VistaButton buttonBack;
    private RENTAVIA.WinForms.VistaButton.VistaButton buttonFwd;
    private RENTAVIA.WinForms.VistaButton.VistaButton buttonKbd;
    /// <summary>
    /// Starts hidden and holds the on-screen keyboard; only buttonKbd_Click shows or hides it.
    /// </summary>
    private RENTAVIA.WinForms.PanelEx.PanelEx panelKeyboard;
    private ZalrorioUIControls.Keyboard.OnscreenKeyboard onscreenKeyboard1;
    /// <summary>
    /// Shown or hidden by InitiateAudibleAlert; its image switches between soundon and soundoff
    /// with the playback state.
    /// </summary>
    private RENTAVIA.WinForms.VistaButton.VistaButton vistaButtonMute;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.webBrowserHelp = new System.Windows.Forms.WebBrowser();
      this.buttonBack = new RENTAVIA.WinForms.VistaButton.VistaButton();
      this.buttonFwd = new RENTAVIA.WinForms.VistaButton.VistaButton();
      this.buttonKbd = new RENTAVIA.WinForms.VistaButton.VistaButton();
      this.panelKeyboard = new RENTAVIA.WinForms.PanelEx.PanelEx();
      this.onscreenKeyboard1 = new ZalrorioUIControls.Keyboard.OnscreenKeyboard();
      this.vistaButtonMute = new RENTAVIA.WinForms.VistaButton.VistaButton();
      this.panelKeyboard.SuspendLayout();
      this.SuspendLayout();
      // 
      // webBrowserHelp
      // 
      this.webBrowserHelp.AllowWebBrowserDrop = false;
      this.webBrowserHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.webBrowserHelp.Location = new System.Drawing.Point(62, 8);
      this.webBrowserHelp.Margin = new System.Windows.Forms.Padding(0);
      this.webBrowserHelp.Name = "webBrowserHelp";
      this.webBrowserHelp.ScriptErrorsSuppressed = true;
      this.webBrowserHelp.Size = new System.Drawing.Size(922, 300);
      this.webBrowserHelp.TabIndex = 2;
      this.webBrowserHelp.WebBrowserShortcutsEnabled = false;
      this.webBrowserHelp.GotFocus += new System.EventHandler(this.webBrowserHelp_GotFocus);
      // 
      // buttonBack
      // 
      this.buttonBack.BackColor = System.Drawing.Color.Transparent;
      this.buttonBack.BackColorOverlay = System.Drawing.Color.LightSlateGray;
      this.buttonBack.FlatAppearance.BorderSize = 0;
      this.buttonBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
      this.buttonBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.buttonBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonBack.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonBack.Image = global::CfmUI.Properties.Resources.back_64x64;
      this.buttonBack.ImageSize = new System.Drawing.Size(42, 42);
      this.buttonBack.ImageSizePressed = new System.Drawing.Size(42, 42);
      this.buttonBack.Location = new System.Drawing.Point(8, 8);
      this.buttonBack.Name = "buttonBack";
      this.buttonBack.Size = new System.Drawing.Size(48, 48);
      this.buttonBack.TabIndex = 4;
      this.buttonBack.TextMaximumFontSize = ((byte)(70));
      this.buttonBack.TextMinimumFontSize = ((byte)(2));
      this.buttonBack.UseVisualStyleBackColor = true;
      this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
      // 
      // buttonFwd
      // 
      this.buttonFwd.BackColor = System.Drawing.Color.Transparent;
      this.buttonFwd.BackColorOverlay = System.Drawing.Color.LightSlateGray;
      this.buttonFwd.FlatAppearance.BorderSize = 0;
      this.buttonFwd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
      this.buttonFwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.buttonFwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.buttonFwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonFwd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonFwd.Image = global::CfmUI.Properties.Resources.forward_64x64;
      this.buttonFwd.ImageSize = new System.Drawing.Size(42, 42);
      this.buttonFwd.ImageSizePressed = new System.Drawing.Size(42, 42);
      this.buttonFwd.Location = new System.Drawing.Point(8, 60);
      this.buttonFwd.Name = "buttonFwd";
      this.buttonFwd.Size = new System.Drawing.Size(48, 48);
      this.buttonFwd.TabIndex = 5;
      this.buttonFwd.TextMaximumFontSize = ((byte)(70));
      this.buttonFwd.TextMinimumFontSize = ((byte)(2));
      this.buttonFwd.UseVisualStyleBackColor = true;
      this.buttonFwd.Click += new System.EventHandler(this.buttonFwd_Click);
      // 
      // buttonKbd
      // 
      this.buttonKbd.BackColor = System.Drawing.Color.Transparent;
      this.buttonKbd.BackColorOverlay = System.Drawing.Color.LightSlateGray;
      this.buttonKbd.FlatAppearance.BorderSize = 0;
      this.buttonKbd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
      this.buttonKbd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.buttonKbd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.buttonKbd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonKbd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonKbd.Image = global::CfmUI.Properties.Resources.Keyboard1;
      this.buttonKbd.ImageSize = new System.Drawing.Size(52, 52);
      this.buttonKbd.ImageSizePressed = new System.Drawing.Size(52, 52);
      this.buttonKbd.Location = new System.Drawing.Point(8, 112);
      this.buttonKbd.Name = "buttonKbd";
      this.buttonKbd.Size = new System.Drawing.Size(48, 48);
      this.buttonKbd.TabIndex = 6;
      this.buttonKbd.TextMaximumFontSize = ((byte)(70));
      this.buttonKbd.TextMinimumFontSize = ((byte)(2));
      this.buttonKbd.UseVisualStyleBackColor = true;
      this.buttonKbd.Click += new System.EventHandler(this.buttonKbd_Click);
      // 
      // panelKeyboard
      // 
      this.panelKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelKeyboard.BackColor = System.Drawing.Color.Transparent;
      this.panelKeyboard.Border = true;
      this.panelKeyboard.BorderColor = System.Drawing.Color.Gray;
      this.panelKeyboard.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Sunken;
      this.panelKeyboard.BorderWidth = 3;
      this.panelKeyboard.Caption = false;
      this.panelKeyboard.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.panelKeyboard.CaptionHeight = 24;
      this.panelKeyboard.CaptionText = "Panel Caption";
      this.panelKeyboard.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
      this.panelKeyboard.CaptionTextColor = System.Drawing.Color.Black;
      this.panelKeyboard.ColorCaptionGradientBegin = System.Drawing.Color.White;
      this.panelKeyboard.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
      this.panelKeyboard.ColorGradientBegin = System.Drawing.Color.DarkGray;
      this.panelKeyboard.ColorGradientEnd = System.Drawing.Color.DarkGray;
      this.panelKeyboard.Controls.Add(this.onscreenKeyboard1);
      this.panelKeyboard.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
      this.panelKeyboard.ImageInCaption = null;
      this.panelKeyboard.ImageShow = false;
      this.panelKeyboard.Location = new System.Drawing.Point(173, 13);
      this.panelKeyboard.Name = "panelKeyboard";
      this.panelKeyboard.Size = new System.Drawing.Size(714, 289);
      this.panelKeyboard.TabIndex = 7;
      this.panelKeyboard.TextAntialias = true;
      this.panelKeyboard.Visible = false;
      // 
      // onscreenKeyboard1
      // 
      this.onscreenKeyboard1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.onscreenKeyboard1.BackColor = System.Drawing.Color.DarkGray;
      this.onscreenKeyboard1.ForeColor = System.Drawing.Color.Black;
      this.onscreenKeyboard1.KeyBackColor = System.Drawing.Color.SlateGray;
      this.onscreenKeyboard1.KeyForeColor = System.Drawing.Color.White;
      this.onscreenKeyboard1.Location = new System.Drawing.Point(8, 8);
      this.onscreenKeyboard1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.onscreenKeyboard1.Name = "onscreenKeyboard1";
      this.onscreenKeyboard1.Size = new System.Drawing.Size(698, 272);
      this.onscreenKeyboard1.TabIndex = 8;
      // 
      // vistaButtonMute
      // 
      this.vistaButtonMute.BackColor = System.Drawing.Color.Transparent;
      this.vistaButtonMute.BackColorOverlay = System.Drawing.Color.LightSlateGray;
      this.vistaButtonMute.FlatAppearance.BorderSize = 0;
      this.vistaButtonMute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
      this.vistaButtonMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.vistaButtonMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.vistaButtonMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.vistaButtonMute.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.vistaButtonMute.Image = global::CfmUI.Properties.Resources.soundon;
      this.vistaButtonMute.ImageSize = new System.Drawing.Size(48, 48);
      this.vistaButtonMute.ImageSizePressed = new System.Drawing.Size(48, 48);
      this.vistaButtonMute.Location = new System.Drawing.Point(8, 165);
      this.vistaButtonMute.Name = "vistaButtonMute";
      this.vistaButtonMute.Size = new System.Drawing.Size(48, 48);
      this.vistaButtonMute.TabIndex = 8;
      this.vistaButtonMute.TextMaximumFontSize = ((byte)(70));
      this.vistaButtonMute.TextMinimumFontSize = ((byte)(2));
      this.vistaButtonMute.UseVisualStyleBackColor = true;
      this.vistaButtonMute.Click += new System.EventHandler(this.vistaButtonMute_Click);
      // 
      // CfmDetailsFormHelp
      // 
      this.AllowDrop = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Silver;
      this.ClientSize = new System.Drawing.Size(993, 316);
      this.Controls.Add(this.vistaButtonMute);
      this.Controls.Add(this.panelKeyboard);
      this.Controls.Add(this.buttonKbd);
      this.Controls.Add(this.buttonFwd);
      this.Controls.Add(this.buttonBack);
      this.Controls.Add(this.webBrowserHelp);
      this.DoubleBuffered = true;
      this.Name = "CfmDetailsFormHelp";
      this.Text = "CfmDetailsFormHelp";
      this.panelKeyboard.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
    //------------------------------------------------------------------------------
    private void webBrowserHelp_GotFocus(object sender, EventArgs e)
    {
      // Reapplies the input language each time the browser gains focus, so typing into the help
      // page follows the current UI culture; the IME is turned on only for zh-CN and disabled for
      // every other culture.
      SetInputLanguageAndIME();
    }
    //------------------------------------------------------------------------------
    private void SetInputLanguageAndIME()
    {
      // Set the appropriate InputLanguage for the current culture
      InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(Thread.CurrentThread.CurrentUICulture);

      // Handle Chinese
      if (String.Equals(Thread.CurrentThread.CurrentUICulture.Name, "zh-CN"))
      {
        // Enable Chinese IME
        webBrowserHelp.ImeMode = System.Windows.Forms.ImeMode.On;
      }
      else
      {
        // Disable IME
        webBrowserHelp.ImeMode = System.Windows.Forms.ImeMode.Disable;
      }
    }

    //------------------------------------------------------------------------------
    private void vistaButtonMute_Click(object sender, EventArgs e)
    {
      // Each click flips playback through ToggleAudibleAlert, which asks PlayAudibleAlert for the
      // opposite of the current state.
      ToggleAudibleAlert();
    }
    //------------------------------------------------------------------------------

  }
}
