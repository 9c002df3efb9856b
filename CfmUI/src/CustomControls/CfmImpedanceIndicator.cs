/*
 * A WinForms user control that shows impedance for up to four electrode channels, keyed by the
 * strings "P3", "P4", "C3" and "C4", as images and kOhm labels around a head backdrop. Callers set
 * the configuration, the view, the overall indicator level and the per-channel quality and
 * impedance. They then call UpdateDisplay, because none of the setters redraw anything; OnLoad
 * also renders once. UpdateUI picks a path first by configuration and then by view. Lead3 shows
 * only the P3 and P4 channels, while Lead5 shows all four and first copies a leadoff on P3 or P4
 * onto C3 or C4.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CfmUI.CustomControls
{
    public partial class CfmImpedanceIndicator : UserControl
    {
        #region Public Enums

        /// <summary>
        /// Chooses which channels appear: Unknown hides everything, Lead3 shows P3 and P4 only, and
        /// Lead5 adds C3 and C4.
        /// </summary>
        public enum ECfmElectrodeConfiguration
        {
            Unknown = 0,
            Lead3,
            Lead5
        }

        /// <summary>
        /// Hidden hides the whole head, Montage shows dimmed electrodes with no labels, and Live
        /// shows quality-coloured electrodes, the level backdrop and the value labels.
        /// </summary>
        public enum ECfmElectrodeView
        {
            Hidden = 0,
            Montage,
            Live
        }


        /// <summary>
        /// Drives the head backdrop image. Unknown is the last member here rather than zero, which
        /// is why the field below sets it explicitly.
        /// </summary>
        public enum ECfmImpedanceIndicatorLevel
        {
            Leadoff = 0,
            Poor,
            Warning,
            Good,
            Unknown
        }

        /// <summary>
        /// Per-channel quality; Leadoff and Poor map to the same electrode image.
        /// </summary>
        public enum ECfmImpedanceQuality
        {
            Unknown = 0,
            Leadoff,
            Poor,
            Good
        }

        #endregion

        #region Private fields

        /// <summary>
        /// With these defaults the first render hides every indicator until a configuration other
        /// than Unknown is set.
        /// </summary>
        ECfmElectrodeConfiguration electrodeConfiguration = ECfmElectrodeConfiguration.Unknown;
        ECfmElectrodeView electrodeView = ECfmElectrodeView.Hidden;

        /// <summary>
        /// Keyed by channel name; a channel that was never set reads back as Unknown.
        /// </summary>
        Dictionary<string, CfmImpedanceIndicator.ECfmImpedanceQuality> electrodeQualityDictionary = new Dictionary<string, ECfmImpedanceQuality>();
        ECfmImpedanceIndicatorLevel impedanceIndicatorLevel = ECfmImpedanceIndicatorLevel.Unknown;
        /// <summary>
        /// Impedances in kOhms by channel name; a channel that was never set reads back as NaN and
        /// is displayed as "NaN".
        /// </summary>
        Dictionary<string, double> electrodeImpedanceDictionary = new Dictionary<string, double>();

        #endregion

        #region Public Properties

        public ECfmElectrodeConfiguration ElectrodeConfiguration
        {
            get
            {
                return electrodeConfiguration;
            }
            set
            {
                electrodeConfiguration = value;
            }
        }

        public ECfmElectrodeView ElectrodeView
        {
            get
            {
                return electrodeView;
            }
            set
            {
                electrodeView = value;
            }
        }

        /// <summary>
        /// Uses TryGetValue so that an unknown channel yields Unknown instead of throwing
        /// KeyNotFoundException.
        /// </summary>
        public ECfmImpedanceQuality GetElectrodeQuality(string channelName)
        {
            ECfmImpedanceQuality value = ECfmImpedanceQuality.Unknown;
            ECfmImpedanceQuality quality;
            if (electrodeQualityDictionary.TryGetValue(channelName, out quality))
            {
                value = quality;
            }
            return value;
        }

        /// <summary>
        /// Removing an existing key before Add makes this an overwrite, since Add alone throws on a
        /// duplicate key. The screen is not refreshed until UpdateDisplay runs.
        /// </summary>
        public void SetElectrodeQuality(string channelName, ECfmImpedanceQuality impedance)
        {
            if (electrodeQualityDictionary.ContainsKey(channelName))
            {
                electrodeQualityDictionary.Remove(channelName);
            }
            electrodeQualityDictionary.Add(channelName, impedance);
        }

        public ECfmImpedanceIndicatorLevel ImpedanceIndicatorLevel
        {
            get
            {
                return impedanceIndicatorLevel;
            }
            set
            {
                impedanceIndicatorLevel = value;
            }
        }

        /// <summary>
        /// Returns NaN for a channel with no stored value, which ImpedanceValueInKOhmToText turns
        /// into the text "NaN".
        /// </summary>
        public double GetElectrodeImpedanceInKOhms(string channelName)
        {
            double value = double.NaN;
            double impedance;
            if (electrodeImpedanceDictionary.TryGetValue(channelName, out impedance))
            {
                value = impedance;
            }
            return value;
        }

        public void SetElectrodeImpedanceInKOhms(string channelName, double impedance)
        {
            if (electrodeImpedanceDictionary.ContainsKey(channelName))
            {
                electrodeImpedanceDictionary.Remove(channelName);
            }
            electrodeImpedanceDictionary.Add(channelName, impedance);
        }

        #endregion

        #region Constructors

        public CfmImpedanceIndicator()
        {
            InitializeComponent();
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Call this after changing any property or channel value, because the setters only store
        /// data.
        /// </summary>
        public void UpdateDisplay()
        {
            UpdateUI();
        }
        #endregion

        #region Protected functions

        /// <summary>
        /// Renders once when the control loads, using whatever state was set before then.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateUI();
        }
        #endregion

        #region Private functions

        /// <summary>
        /// A configuration outside the three listed cases matches no branch and leaves the display
        /// unchanged.
        /// </summary>
        private void UpdateUI()
        {
            switch (ElectrodeConfiguration)
            {
                case ECfmElectrodeConfiguration.Unknown: HideAllIndicators(); break;
                case ECfmElectrodeConfiguration.Lead3: UpdateIndicators(); break;
                case ECfmElectrodeConfiguration.Lead5: UpdateIndicators(); break;
            }
        }

        private void HideAllIndicators()
        {
            HideLabels();
            HideMontage();
            HideHead();
        }

        /// <summary>
        /// Images and the backdrop are chosen before the panels are made visible. Montage and Live
        /// differ only in whether the labels end up shown.
        /// </summary>
        private void UpdateIndicators()
        {
            switch (ElectrodeView)
            {
                case ECfmElectrodeView.Hidden: HideAllIndicators(); break;
                case ECfmElectrodeView.Montage: UpdateElectrodeQuality(); UpdateImpedanceIndicatorLevel(); ShowHead(); ShowMontage(); HideLabels(); break;
                case ECfmElectrodeView.Live: UpdateElectrodeQuality(); UpdateImpedanceIndicatorLevel(); ShowHead(); ShowMontage(); ShowLabels(); break;
            }
        }

        private void ShowLabels()
        {
            switch (ElectrodeConfiguration)
            {
                case ECfmElectrodeConfiguration.Unknown: HideLabels(); break;
                // Lead3 has no C channels, so their labels stay hidden.
                case ECfmElectrodeConfiguration.Lead3: labelC3.Visible = false; labelC4.Visible = false; labelP3.Visible = true; labelP4.Visible = true; break;
                case ECfmElectrodeConfiguration.Lead5: labelC3.Visible = true; labelC4.Visible = true; labelP3.Visible = true; labelP4.Visible = true; break;
            }
        }

        private void HideLabels()
        {
            labelC3.Visible = false;
            labelC4.Visible = false;
            labelP3.Visible = false;
            labelP4.Visible = false;
        }

        private void ShowMontage()
        {
            switch (ElectrodeConfiguration)
            {
                case ECfmElectrodeConfiguration.Unknown: HideMontage(); break;
                case ECfmElectrodeConfiguration.Lead3: pictureBoxC3.Visible = false; pictureBoxC4.Visible = false; pictureBoxP3.Visible = true; pictureBoxP4.Visible = true; break;
                case ECfmElectrodeConfiguration.Lead5: pictureBoxC3.Visible = true; pictureBoxC4.Visible = true; pictureBoxP3.Visible = true; pictureBoxP4.Visible = true; break;
            }
        }

        private void HideMontage()
        {
            pictureBoxC3.Visible = false;
            pictureBoxC4.Visible = false;
            pictureBoxP3.Visible = false;
            pictureBoxP4.Visible = false;
        }

        private void ShowHead()
        {
            tableLayoutPanelHead.Visible = true;
        }

        private void HideHead()
        {
            tableLayoutPanelHead.Visible = false;
        }

        /// <summary>
        /// Unknown configuration falls through without touching any image or label.
        /// </summary>
        private void UpdateElectrodeQuality()
        {
            switch (ElectrodeConfiguration)
            {
                case ECfmElectrodeConfiguration.Lead3:
                    UpdateQualityP3(); UpdateQualityP4();
                    UpdateValueP3(); UpdateValueP4();
                    break;
                case ECfmElectrodeConfiguration.Lead5:
                    // In Montage view, the labels shown here are hidden again by the HideLabels
                    // call that UpdateIndicators makes after this method, so that later call must
                    // stay last.
                    ShowMontage(); ShowLabels();
                    // Must run before UpdateQualityC3/C4 and UpdateValueC3/C4 so that a copied
                    // leadoff is what they display.
                    AdjustElectrodeQuality();
                    UpdateQualityP3(); UpdateQualityP4(); UpdateQualityC3(); UpdateQualityC4();
                    UpdateValueP3(); UpdateValueP4(); UpdateValueC3(); UpdateValueC4();
                    break;
            }
        }

        /// <summary>
        /// Copies a P-side leadoff onto the matching C channel. For example, P3 Leadoff at 120 kOhm
        /// stores C3 as Leadoff at 120, and C3's label then shows "***". The copy overwrites the
        /// stored C values, so C3 stays Leadoff after P3 recovers unless the caller sets C3 again.
        /// </summary>
        private void AdjustElectrodeQuality()
        {
            if (ElectrodeConfiguration == ECfmElectrodeConfiguration.Lead5)
            {
                if (GetElectrodeQuality("P3") == ECfmImpedanceQuality.Leadoff)
                {
                    SetElectrodeQuality("C3", ECfmImpedanceQuality.Leadoff);
                    SetElectrodeImpedanceInKOhms("C3", GetElectrodeImpedanceInKOhms("P3"));
                }
                if (GetElectrodeQuality("P4") == ECfmImpedanceQuality.Leadoff)
                {
                    SetElectrodeQuality("C4", ECfmImpedanceQuality.Leadoff);
                    SetElectrodeImpedanceInKOhms("C4", GetElectrodeImpedanceInKOhms("P4"));
                }
            }
        }

        /// <summary>
        /// Outside Live view every electrode is drawn dimmed, whatever its quality; in Live view
        /// the image follows the quality.
        /// </summary>
        private Image GetElectrodeImage(CfmImpedanceIndicator.ECfmImpedanceQuality impedanceQuality)
        {
            Image image = null;
            if (ElectrodeView != ECfmElectrodeView.Live)
            {
                image = CfmUI.Properties.Resources.electrode_dimmed;
            }
            else
            {
                switch (impedanceQuality)
                {  
                    case ECfmImpedanceQuality.Unknown: image = CfmUI.Properties.Resources.electrode_dimmed; break;
                    case ECfmImpedanceQuality.Leadoff: image = CfmUI.Properties.Resources.electrode_poor; break;
                    case ECfmImpedanceQuality.Poor: image = CfmUI.Properties.Resources.electrode_poor; break;
                    case ECfmImpedanceQuality.Good: image = CfmUI.Properties.Resources.electrode_normal; break;    
                }
            }  
            return image;
        }

        /// <summary>
        /// Each UpdateQuality method reads its channel's stored quality and sets the matching
        /// picture box image.
        /// </summary>
        private void UpdateQualityP3()
        {
            pictureBoxP3.Image = GetElectrodeImage(GetElectrodeQuality("P3"));
        }

        private void UpdateQualityP4()
        {
            pictureBoxP4.Image = GetElectrodeImage(GetElectrodeQuality("P4"));
        }

        private void UpdateQualityC3()
        {
            pictureBoxC3.Image = GetElectrodeImage(GetElectrodeQuality("C3"));
        }

        private void UpdateQualityC4()
        {
            pictureBoxC4.Image = GetElectrodeImage(GetElectrodeQuality("C4"));
        }

        /// <summary>
        /// The backdrop is forced to the unknown image unless the configuration is known and the
        /// view is Live. Only in that case does ImpedanceIndicatorLevel choose the image.
        /// </summary>
        private void UpdateImpedanceIndicatorLevel()
        {
            if (ElectrodeConfiguration == ECfmElectrodeConfiguration.Unknown || ElectrodeView != ECfmElectrodeView.Live)
            {
                tableLayoutPanelHead.BackgroundImage = CfmUI.Properties.Resources.backdrop_unknown;
                return;
            }
            switch (ImpedanceIndicatorLevel)
            {
                case ECfmImpedanceIndicatorLevel.Unknown: tableLayoutPanelHead.BackgroundImage = CfmUI.Properties.Resources.backdrop_unknown; break;
                case ECfmImpedanceIndicatorLevel.Leadoff: tableLayoutPanelHead.BackgroundImage = CfmUI.Properties.Resources.backdrop_poor; break;
                case ECfmImpedanceIndicatorLevel.Poor: tableLayoutPanelHead.BackgroundImage = CfmUI.Properties.Resources.backdrop_poor; break;
                case ECfmImpedanceIndicatorLevel.Warning: tableLayoutPanelHead.BackgroundImage = CfmUI.Properties.Resources.backdrop_warning; break;
                case ECfmImpedanceIndicatorLevel.Good: tableLayoutPanelHead.BackgroundImage = CfmUI.Properties.Resources.backdrop_good; break;
            }
        }

        /// <summary>
        /// Values above 50 kOhm are masked. For example, NaN gives "NaN", 50.0 gives "50.0", 50.04
        /// gives "***", and 12.34 gives "12.3". Formatting uses the current culture, so the decimal
        /// separator may be a comma.
        /// </summary>
        private string ImpedanceValueInKOhmToText(double impedance)
        {
            string value = string.Empty;
            if (double.IsNaN(impedance))
            {
                value = "NaN";
            }
            else if (impedance > 50.0)
            {
                value = "***";
            }
            else
            {
                value = string.Format("{0:F1}", impedance);
            }
            return value;
        }

        /// <summary>
        /// Each UpdateValue method formats its channel's stored impedance into the matching label;
        /// the label's visibility is set separately by ShowLabels and HideLabels.
        /// </summary>
        private void UpdateValueP3()
        {
            labelP3.Text = ImpedanceValueInKOhmToText(GetElectrodeImpedanceInKOhms("P3"));
        }

        private void UpdateValueP4()
        {
            labelP4.Text = ImpedanceValueInKOhmToText(GetElectrodeImpedanceInKOhms("P4"));
        }

        private void UpdateValueC3()
        {
            labelC3.Text = ImpedanceValueInKOhmToText(GetElectrodeImpedanceInKOhms("C3"));
        }

        private void UpdateValueC4()
        {
            labelC4.Text = ImpedanceValueInKOhmToText(GetElectrodeImpedanceInKOhms("C4"));
        }
        #endregion
    }
}
