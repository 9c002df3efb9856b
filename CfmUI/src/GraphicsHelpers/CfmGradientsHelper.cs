using System.Collections.Generic;

namespace CfmUI.GraphicsHelpers
{
    /// <summary>
    /// Static class containing helpful calculations for specialized linear gradients.
    /// </summary>
    internal static class CfmGradientsHelper
    {
        /// <summary>
        /// sin(x) from 0 to pi
        /// </summary>
        public static void SinGradientCalculateFactorsAndPositions(int step, out float[] factors, out float[] positions)
        {
            List<float> factorsList = new List<float>();
            List<float> positionsList = new List<float>();
            // Step must be positive. With step 2 the
            // positions are 0, 0.5, 1 and the factors are 0, 1, ~0. For every step the
            // final point lies at pi.
            for (int k = 0; k <= step; k++)
            {
                double i = System.Math.PI * k / step;
                positionsList.Add((float)k / step);
                factorsList.Add((float)System.Math.Sin(i));
            }

            factors = factorsList.ToArray();
            positions = positionsList.ToArray();
        }

    }
}
