/*
 * A tab-style radio button whose colours, corner radius and text alignment come from
 * SetDefaultSettings. Those settings are applied in the constructor and again when the control is
 * created, so values assigned in between, such as by a form's designer code, are replaced. It adds
 * two designer-visible properties for ICfmUserRightsParticipant.
 */
using System.Windows.Forms;
using RENTAVIA.WinForms.VistaButton;
using System.Drawing;
using System.ComponentModel;
using CfmShared.SharedSettings;

namespace CfmUI.CustomControls
{
    public class CfmMaintanceUITabButton : VistaRadioButton, ICfmUserRightsParticipant
    {
        public CfmMaintanceUITabButton() : base()
        {
            SetDefaultSettings();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetDefaultSettings();
        }

        /// <summary>
        /// Shared by the constructor and OnCreateControl so both apply identical values; change the
        /// look here only.
        /// </summary>
        private void SetDefaultSettings()
        {
            this.BackColorBaseline = Color.White;
            this.BackColorOverlay = Color.BurlyWood;
            this.BackColorOverlayPressed = Color.Sienna;
            this.ForeColor = Color.Black;
            this.ForeColorDisabled = Color.Gray;
            this.ForeColorPressed = Color.Yellow;
            this.GlowOnFocus = false;
            this.CornerRadius = 4;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Browsable(true) shows it in the property grid so it can be set per button in the
        /// designer.
        /// </summary>
        [Browsable(true)]
        public int RightsDisplayOrder { get; set; }

        [Browsable(true)]
        public bool CanDisableForUsers { get; set; }
    }
}
