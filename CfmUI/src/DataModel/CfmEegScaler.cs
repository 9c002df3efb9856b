/*
 * Turns a selected scale option into the factor used to scale EEG samples for drawing, in one of
 * two modes, and picks grid spacing for a vertical range. Both pairs and selectorHeaders are
 * indexed by the integer value of ScalingMode, so that value must be 0 or 1. The selection must be
 * one of controlNames, or the dictionary lookups throw KeyNotFoundException. The static
 * constructor builds an ascending ladder of major values with matching minor steps across four
 * decades, which GetGridlines searches. Changing the selection or the mode raises the matching
 * event.
 */
using System;
using System.Collections.Generic;

using CfmShared.Data;
using CfmShared.Helpers;

namespace CfmUI.DataModel
{
    public class CfmEegScaler
    {
        public const int MICROVOLTS_IN_VOLT = 1000000;

        private const int MAX_MULTIPLIER = 4;

        /// <summary>
        /// Parallel arrays: each major value's minor step sits at the same index. They must be
        /// declared before allMinors and allMajors, because static initializers run in textual
        /// order and those sizes read maxScaleValue.Length.
        /// </summary>
        static double[] maxScaleValue = new double[] { 10, 15, 20, 25, 40,  50, 75};
        static double[] minorGridStep = new double[] { 2,   5,  5,  5, 10,  10, 25};

        static double[] allMinors = new double[maxScaleValue.Length * MAX_MULTIPLIER];
        static double[] allMajors = new double[maxScaleValue.Length * MAX_MULTIPLIER];

        static string[] controlNames = new string[]{"Value0", "Value1","Value2","Value3","Value4"};

        private string scalingFactorSelection = CfmEegScaler.controlNames[0];

        private ECfmEegScalingMode scalingMode;
        public event EventHandler ScalingFactorChanged;
        public event EventHandler<CfmSingleParameterEventArgs<ECfmEegScalingMode>> ScalingModeChanged;

        static Dictionary<string, double>[] pairs = new Dictionary<string, double>[]
		{
			new Dictionary<string, double>()
			{
				{controlNames[0], 25.0},
				{controlNames[1], 50.0},
				{controlNames[2], 100.0},
				{controlNames[3], 200.0},
				{controlNames[4], 400.0},
			},
			new Dictionary<string, double>()
			{
				{controlNames[0], 1.0},
				{controlNames[1], 1.5},
				{controlNames[2], 3.0},
				{controlNames[3], 7.0},
				{controlNames[4], 15.0},
			},
		};

		static string[] selectorHeaders = new string[]
		{
			Properties.Resources.EegScaleHeaderAmplitude,
			Properties.Resources.EegScaleHeaderMicroVoltsPerMillimeter
		};

        readonly double displayDotPitch;

        public CfmEegScaler(ECfmEegScalingMode scalingMode, double displayDotPitch, string defaultSelection)
        {
            this.scalingMode = scalingMode;
            this.displayDotPitch = displayDotPitch;
            this.scalingFactorSelection = defaultSelection;
        }

        static CfmEegScaler()
        {
            int globalIndex = 0;
            // Multipliers 0.1, 1, 10 and 100 give 28 majors in ascending order, from 1 up to 7500;
            // for example, index 7 holds major 10 with minor step 2.
            for (int multiplierIndex = -1; multiplierIndex < MAX_MULTIPLIER - 1; ++multiplierIndex)
            {
                double multiplier = Math.Pow(10, multiplierIndex);
                for (int valueIndex = 0; valueIndex < maxScaleValue.Length; ++valueIndex)
                {
                    allMajors[globalIndex] = maxScaleValue[valueIndex] * multiplier;
                    allMinors[globalIndex] = minorGridStep[valueIndex] * multiplier;
                    ++globalIndex;
                }
            }
        }

        public string SelectorHeader { get { return CfmEegScaler.selectorHeaders[(int)this.ScalingMode]; } }

        public string[] SelectorNames{ get { return CfmEegScaler.controlNames; } }

        public string SelectorItemText(string selectorControlName)
        {
            string reversed = string.Empty;
            if (ScalingMode == ECfmEegScalingMode.RelativeMode)
            {
                reversed = "± " + CfmEegScaler.pairs[(int)this.ScalingMode][selectorControlName].ToString();
            }
            else
            {
                reversed = CfmEegScaler.pairs[(int)this.ScalingMode][selectorControlName].ToString();
            }
            return reversed;
        }

        public string ScalingFactorSelection
        {
            get { return this.scalingFactorSelection; }
            // Raises ScalingFactorChanged on every assignment, even for an unchanged value; the
            // value is not checked against controlNames here.
            set
            {
                this.scalingFactorSelection = value;
                var handler = this.ScalingFactorChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Factor is used to scale eeg data when we draw it. It represent number of microVolt to display in one pixel
        /// </summary>
        public double GetScalingFactor(double rangeLeg)
        {
            double scalingFactor = 1;

            // Relative mode divides rangeLeg by the selected value in volts: rangeLeg 100 with
            // value 50 gives 100 / 0.00005 = 2000000. The other mode ignores rangeLeg and computes
            // 1000000 / displayDotPitch / value, so pitch 0.25 with value 7 gives about 571429.
            if (ScalingMode == ECfmEegScalingMode.RelativeMode)
            {
                scalingFactor = rangeLeg / (pairs[(int)ScalingMode][ScalingFactorSelection] / MICROVOLTS_IN_VOLT);
                
            }
			else
			{
				scalingFactor = MICROVOLTS_IN_VOLT / displayDotPitch / pairs[(int)this.ScalingMode][this.ScalingFactorSelection];
			}

            return scalingFactor;
        }

        public ECfmEegScalingMode ScalingMode
        {
            get { return scalingMode; }
            set
            {
                this.scalingMode = value;
                var handler = this.ScalingModeChanged;
                if (handler != null)
                {
                    handler(this, new CfmSingleParameterEventArgs<ECfmEegScalingMode>(value, "New scaling mode"));
                }
            }
        }

        #region internal methods
        internal bool GetGridlines(double maxY, out double adjustedMaxY, out double minorGridline)
        {
            bool found = false;
            adjustedMaxY = minorGridline = double.NaN;

            // Because allMajors ascends, at most one index matches. Example: maxY 33 lies between
            // 25 and 40, giving adjustedMaxY 25 and minor step 5. Values below 1, values from 7500
            // up, and NaN match nothing, so the method returns false with both outputs NaN.
            for (int i = 0; i < allMajors.Length - 1; ++i)
            {
                if (allMajors[i] <= maxY && allMajors[i + 1] > maxY)
                {
                    adjustedMaxY = allMajors[i];
                    minorGridline = allMinors[i];
                    found = true;
                }
            }

            return found;
        }
        #endregion
    }
}
