using System;

namespace CfmIpp
{
    /// <summary>
    /// Signal processing for the EEG display, in managed code: filtering and resampling of a
    /// sampled signal to one value per screen dot.
    /// </summary>
    public static class CfmIppWrapper
    {
        /// <summary>
        /// Filters the first len samples of src (sampled at sampleFrequency Hz) with a low-pass
        /// at lowpassFrequency Hz (none when 0 or at/above half the sampling rate) and, when
        /// applyNotchFilter, a notch at lineFrequency Hz; then resamples them to one value per
        /// dot at tapeSpeed mm/s on a screen of dotPitch mm/dot: len / sampleFrequency * tapeSpeed
        /// / dotPitch values, rounded.
        /// </summary>
        public static double[] Resample(double[] src, int len, int tapeSpeed, double dotPitch, double sampleFrequency,
            double lowpassFrequency, bool applyNotchFilter, int lineFrequency)
        {
            len = Math.Min(len, src.Length);
            int outputLength = (int)Math.Round(len / sampleFrequency * tapeSpeed / dotPitch);
            var result = new double[Math.Max(outputLength, 0)];
            if (len == 0 || result.Length == 0)
                return result;

            var filtered = new double[len];
            Array.Copy(src, filtered, len);
            if (applyNotchFilter && lineFrequency > 0 && lineFrequency < sampleFrequency / 2)
                Biquad(filtered, sampleFrequency, lineFrequency, true);
            if (lowpassFrequency > 0 && lowpassFrequency < sampleFrequency / 2)
                Biquad(filtered, sampleFrequency, lowpassFrequency, false);

            // Linear interpolation at each dot's position in the source.
            double step = result.Length > 1 ? (double)(len - 1) / (result.Length - 1) : 0;
            for (int i = 0; i < result.Length; i++)
            {
                double position = i * step;
                int index = (int)position;
                double fraction = position - index;
                result[i] = index + 1 < len
                    ? filtered[index] * (1 - fraction) + filtered[index + 1] * fraction
                    : filtered[len - 1];
            }
            return result;
        }

        /// <summary>A second order (biquad) low-pass or notch filter, Q = 0.707, applied in place.</summary>
        private static void Biquad(double[] data, double sampleFrequency, double frequency, bool notch)
        {
            double w0 = 2 * Math.PI * frequency / sampleFrequency;
            double alpha = Math.Sin(w0) / (2 * 0.707);
            double cos = Math.Cos(w0);
            double b0, b1, b2;
            if (notch)
            {
                b0 = 1; b1 = -2 * cos; b2 = 1;
            }
            else
            {
                b0 = (1 - cos) / 2; b1 = 1 - cos; b2 = (1 - cos) / 2;
            }
            double a0 = 1 + alpha, a1 = -2 * cos, a2 = 1 - alpha;

            double x1 = data[0], x2 = data[0], y1 = data[0], y2 = data[0];
            for (int i = 0; i < data.Length; i++)
            {
                double x0 = data[i];
                double y0 = (b0 * x0 + b1 * x1 + b2 * x2 - a1 * y1 - a2 * y2) / a0;
                x2 = x1; x1 = x0; y2 = y1; y1 = y0;
                data[i] = y0;
            }
        }
    }
}
