/*
 * Base form for detail screens that need a live connection to the current location. A connector is
 * created with timeouts from shared settings. On load, outside design mode, the form subscribes to
 * the connector's state and studies-list events, gives it the state controller's address and
 * starts connecting. State events are moved to the UI thread and sent to virtual hooks: connecting
 * or medium-absent shows a full-form progress overlay, medium-present removes it, and disconnected
 * starts connecting again. Derived forms override these hooks, supply a close handler for the
 * overlay and get study-list updates through OnStudiesListChanged; closing unsubscribes and
 * releases the connector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CfmClient;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmUI.Containers;
using CfmUI.Forefront;
using CfmUI.StateMachine;

//======================================================================================
namespace CfmUI.Dialogs
{
  //====================================================================================
  public class CfmDetailsFormConnected : CfmDetailsForm
  {
    /// <summary>
    /// Overlay shown while no medium is available; it is null whenever it is not displayed, which
    /// is how ShowConnectingProgress and HideConnectingProgress tell whether it exists.
    /// </summary>
    private CfmLocationRefreshProgress refreshProgress;
    /// <summary>
    /// Created by the field initializer for every instance, including designer instances, so it
    /// exists before either constructor body runs; OnClosed releases it.
    /// </summary>
    protected CfmClient.ICfmLocationConnector currentLocationConnection = CfmClientClassFactory.CreateLocationConnector(
      CfmShared.SharedSettings.CommonGlobalSettings.LocationOpenTimeoutSec,
      CfmShared.SharedSettings.CommonGlobalSettings.LocationSendReceiveTimeoutSec);
    //------------------------------------------------------------------------------
    public CfmDetailsFormConnected()
    {
      InitializeComponent();
      currentLocationConnection.StudiesListChanged += currentLocationConnection_StudiesListChanged;
    }
    //------------------------------------------------------------------------------
    public CfmDetailsFormConnected(CfmUIStateController stateController, CfmMain parentControl) 
      : base(stateController, parentControl)
    {
      InitializeComponent();
    }
    //------------------------------------------------------------------------------
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (!DesignMode)
      {
        currentLocationConnection.ConnectorStateChanged += currentLocationConnection_ConnectorStateChanged;
        currentLocationConnection.StudiesListChanged += currentLocationConnection_StudiesListChanged;
        // Assigned before StartConnecting so the first connection attempt uses the state
        // controller's current location address.
        currentLocationConnection.LocationAddressAndPort = stateController.Data.CurrentLocationAddressAndPort;
        currentLocationConnection.StartConnecting();
      }
    }
    //------------------------------------------------------------------------------
    private void currentLocationConnection_ConnectorStateChanged(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<CfmClient.ECfmLocationConnectorStateTag> e)
    {
      // Connector events may be raised off the UI thread; BeginInvoke queues this same handler on
      // the UI thread and returns at once, and the queued call finds InvokeRequired false and runs
      // the switch.
      if (InvokeRequired)
      {
        BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>>(currentLocationConnection_ConnectorStateChanged), sender, e);
        return;
      }
      // Any state value not listed below is ignored.
      switch (e.Parameter)
      {
        case CfmClient.ECfmLocationConnectorStateTag.Disconnected:
          OnConnectorStateDisconnected();
          break;
        case CfmClient.ECfmLocationConnectorStateTag.Connecting:
          // The close delegate comes from GetCloseStudyDelegate, which returns null in this class,
          // and reaches the overlay only when the overlay is first created.
          OnConnectorStateConnecting(GetCloseStudyDelegate());
          break;
        case CfmClient.ECfmLocationConnectorStateTag.ConnectedMediumAbsent:
          OnConnectorStateMediumAbscent(GetCloseStudyDelegate());
          break;
        case CfmClient.ECfmLocationConnectorStateTag.ConnectedMediumPresent:
          OnConnectorStateMediumPresent();
          break;
      }
    }
    //------------------------------------------------------------------------------
    protected virtual EventHandler GetCloseStudyDelegate()
    {
      // Derived forms override this to give the overlay a close handler; returning null here
      // passes null to the overlay constructor.
      return null;
    }
    //------------------------------------------------------------------------------
    protected virtual void OnConnectorStateDisconnected()
    {
      // Restarting on every Disconnected event makes the form keep retrying for as long as it is
      // open and subscribed.
      this.currentLocationConnection.StartConnecting();
    }
    //------------------------------------------------------------------------------
    protected virtual void OnConnectorStateConnecting(EventHandler closeSessionDelegate)
    {
      ShowConnectingProgress(closeSessionDelegate);
    }
    //------------------------------------------------------------------------------
    protected virtual void OnConnectorStateMediumAbscent(EventHandler closeSessionDelegate)
    {
      ShowConnectingProgress(closeSessionDelegate);
      // ShowConnectingProgress has just made sure refreshProgress is non-null, so the display
      // state can be set even when this is the first event.
      refreshProgress.DisplayState = CfmLocationRefreshProgress.EStateToRepresent.ConnectedMediumAbscent;
    }
    //------------------------------------------------------------------------------
    protected virtual void OnConnectorStateMediumPresent()
    {
      HideConnectingProgress();
    }
    //------------------------------------------------------------------------------
    protected void ShowConnectingProgress(EventHandler closeStudyDelegate)
    {
      // Builds the overlay only once; later calls leave the existing overlay unchanged, even if
      // they pass a different delegate or the address has changed.
      if (refreshProgress == null)
      {
        refreshProgress = new CfmLocationRefreshProgress(closeStudyDelegate);
        string address = stateController.Data.CurrentLocationAddressAndPort;
        refreshProgress.TargetAddress = address;
        refreshProgress.Dock = DockStyle.Fill;
        Controls.Add(refreshProgress);
        refreshProgress.Parent = this;
        // BringToFront puts the docked overlay above the form's other controls so it covers them.
        refreshProgress.BringToFront();
      }
    }
    //------------------------------------------------------------------------------
    protected void HideConnectingProgress()
    {
      if (refreshProgress != null)
      {
        // Removal goes through Parent, which ShowConnectingProgress set to this form; after
        // disposal the field is nulled so the next show builds a fresh overlay.
        refreshProgress.Parent.Controls.Remove(refreshProgress);
        refreshProgress.Parent = null;
        refreshProgress.Dispose();
        refreshProgress = null;
      }
    }
    //------------------------------------------------------------------------------
    private void currentLocationConnection_StudiesListChanged(object sender, CfmShared.Data.CfmEventArgsStudiesList e)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new EventHandler<CfmEventArgsStudiesList>(currentLocationConnection_StudiesListChanged), sender, e);
        return;
      }
      // Derived forms get the list here on the UI thread; this class ignores it.
      OnStudiesListChanged(e);
    }
    //------------------------------------------------------------------------------
    protected virtual void OnStudiesListChanged(CfmShared.Data.CfmEventArgsStudiesList e)
    {
    }
    //------------------------------------------------------------------------------
    protected override void OnClosed(EventArgs e)
    {
      // Both handlers are detached before the connector is released, and the base close logic runs
      // last.
      currentLocationConnection.ConnectorStateChanged -= currentLocationConnection_ConnectorStateChanged;
      currentLocationConnection.StudiesListChanged -= currentLocationConnection_StudiesListChanged;
      currentLocationConnection.Release();
      base.OnClosed(e);
    }
    //------------------------------------------------------------------------------
    protected void ConnectToLocation()
    {
      // Lets derived forms start a connection attempt themselves, outside the state-change events.
      currentLocationConnection.StartConnecting();
    }
    //------------------------------------------------------------------------------
    #region ResourceInitializationAuto
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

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
      components = new System.ComponentModel.Container();
    }
    #endregion
    #endregion
  }
}
