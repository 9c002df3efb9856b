/*
 * Operation-mode container with High blink sensitivity. Besides setting the LED level, it chooses
 * an LED image from the level of the first top-level alert and from whether any external
 * connections exist.
 */
namespace CfmUI.DataModel
{
  using CfmShared.Data;

  using CfmUI.CustomControls;

  using NLog;

  internal class CfmUIAlertCategoryContainerOperationMode : CfmUIAlertCategoryContainer
  {
    #region Properties

    /// <summary>
    /// Zero selects the first image of each pair below and any other value the second, for example
    /// 3 or 7 at None.
    /// </summary>
    internal int NumberOfExternalConnections { get; set; }

    #endregion
    #region Constructors

    public CfmUIAlertCategoryContainerOperationMode()
          : base(ECfmAlertCategory.OperationMode, ECfmAlertLevel.cfmAlertLevel_High)
    {
    }

    #endregion

    #region Methods

    internal override void UpdateLed(CfmStatusLed cfmStatusLed)
    {
      var maxLevel = this.GetMaxLevel();

      cfmStatusLed.AlertLevel = maxLevel;

      var alertWithMaxLevels = this.GetAlertsWithMaxLevel();

      if (alertWithMaxLevels.Count > 0)
      {
        // The cast requires every alert stored here to be a CfmAlertItemOperationMode; any other
        // type throws InvalidCastException.
        var operationModeAlert = (CfmAlertItemOperationMode)alertWithMaxLevels[0];

        switch (operationModeAlert.AlertLevel)
        {
          case ECfmAlertLevel.cfmAlertLevel_None:
            {
              cfmStatusLed.ImageIndex = this.NumberOfExternalConnections == 0 ? 3 : 7;
              break;
            }

          case ECfmAlertLevel.cfmAlertLevel_Low:
            {
              cfmStatusLed.ImageIndex = this.NumberOfExternalConnections == 0 ? 2 : 6;
              break;
            }

          case ECfmAlertLevel.cfmAlertLevel_Medium:
            {
              // Medium is split by substage: the first slice in progress uses image 0 or 4, and
              // any other substage uses 1 or 5.
              if (operationModeAlert.OperationModeSubstage == ECfmOperationModeSubstage.FirstSliceInProgress)
              {
                cfmStatusLed.ImageIndex = this.NumberOfExternalConnections == 0 ? 0 : 4;
              }
              else
              {
                cfmStatusLed.ImageIndex = this.NumberOfExternalConnections == 0 ? 1 : 5;
              }

              break;
            }

          case ECfmAlertLevel.cfmAlertLevel_High:
            {
              cfmStatusLed.LabelText = "Impossible!!!";
              cfmStatusLed.ImageIndex = -1;
              break;
            }

          default:
            {
              break;
            }
        }
      }
      else
      {
        // With no top-level alert and one or more external connections, the image index is left as
        // it was.
        if (this.NumberOfExternalConnections == 0)
        {
          cfmStatusLed.ImageIndex = 3;
        }
      }
    }

    #endregion
  }
}
