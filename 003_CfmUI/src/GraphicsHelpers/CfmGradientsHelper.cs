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
            // Step must be positive, and a negative step never ends the loop. With step 2 the
            // positions are 0, 0.5, 1 and the factors are 0, 1, ~0. For other steps, rounding in
            // the running sum can drop the final point at pi.
            for (double i = 0; i <= System.Math.PI; i += System.Math.PI / step)
            {
                positionsList.Add((float)(i / System.Math.PI));
                factorsList.Add((float)System.Math.Sin(i));
            }

            factors = factorsList.ToArray();
            positions = positionsList.ToArray();
        }

    }
}
