/*
 * Runs the main control for viewer mode: it builds a viewer-mode state controller, initializes it
 * once InitializeComponent has created the viewer bars, then passes those bars to the base class,
 * while the designer partial supplies the viewer details forms and location-menu navigation.
 */
using System.Windows.Forms;
using CfmUI.StateMachine;

namespace CfmUI.Forefront
{
    /// <summary>
    /// UserControl to serve as the CFM interface for the Viewer setting/use.
    /// </summary>
    public partial class CfmMainFullFeaturesetViewer : CfmMainFullFeatureset
    {
        #region Constructors

        public CfmMainFullFeaturesetViewer()
            : base(new CfmUIStateController(ECfmUIOperationMode.AsViewer))
        {
            InitializeComponent();
            this.stateController.Initialize(this);

            this.CustomTaskBar = this.cfmTaskBarViewer;
            this.CustomStatusBar = this.cfmStatusBarViewer;
            this.CustomNavigationBar = this.cfmNavigationBarViewer;
        }

        #endregion
    }
}
