// Stand-in for the outside utilities library's histogram scales: where amplitude (aEEG/CFM, µV)
// and impedance (kΩ) values land on the graphs' vertical 0..200 scale, and the grid lines drawn
// on it. The CFM scale is the usual semi-logarithmic one: linear from 0 to 10 µV over the lower
// half, logarithmic from 10 to 100 µV over the upper half. The impedance scale is linear, 0..20 kΩ.
using System;

namespace RENTAVIA.Utilities.Histogram
{
    public class OlyCFMHistogram
    {
        /// <summary>Position on the 0..200 scale of an amplitude in µV.</summary>
        private static double Scale(double microvolts)
        {
            if (double.IsNaN(microvolts) || microvolts <= 0) return 0;
            double y = microvolts <= 10 ? microvolts * 10 : 100 + 100 * Math.Log10(microvolts / 10);
            return Math.Min(200, y);
        }

        /// <summary>Major lines at 0, 5, 10, 25, 50 and 100 µV.</summary>
        public static readonly double[] DarkLines = { Scale(0), Scale(5), Scale(10), Scale(25), Scale(50), Scale(100) };

        /// <summary>Minor lines at 1..4, 6..9, 20, 30, 40, 60, 70, 80 and 90 µV.</summary>
        public static readonly double[] LightLines = { Scale(1), Scale(2), Scale(3), Scale(4), Scale(6), Scale(7), Scale(8), Scale(9),
                                                       Scale(20), Scale(30), Scale(40), Scale(60), Scale(70), Scale(80), Scale(90) };

        /// <summary>Lines drawn over the trend when additional grid lines are on: 5, 10 and 25 µV.</summary>
        public static readonly double[] LinesAtop = { Scale(5), Scale(10), Scale(25) };

        /// <summary>Fraction (0..1) of the graph height at which an amplitude in µV lies.</summary>
        public double CfmDataToHistogramBucket(double value)
        {
            return Scale(value) / 200.0;
        }
    }

    public class OlyIMPHistogram
    {
        /// <summary>Pixels kept free at the bottom of the impedance graph (the zero band).</summary>
        public const int IMP_ZERO_OFFSET = 10;

        /// <summary>Position on the 0..200 scale of an impedance in kΩ.</summary>
        private static double Scale(double kiloOhms)
        {
            if (double.IsNaN(kiloOhms) || kiloOhms <= 0) return 0;
            return Math.Min(200, kiloOhms * 10);
        }

        /// <summary>Major lines at 0, 10 and 20 kΩ.</summary>
        public static readonly double[] DarkLines = { Scale(0), Scale(10), Scale(20) };

        /// <summary>Minor lines at 5 and 15 kΩ.</summary>
        public static readonly double[] LightLines = { Scale(5), Scale(15) };

        /// <summary>Fraction (0..1) of the graph height at which an impedance in kΩ lies.</summary>
        public double ImpedanceDataToHistogramBucket(double value)
        {
            return Scale(value) / 200.0;
        }
    }
}
