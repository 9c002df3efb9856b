/*
 * Holds one slice's trend value, burst count and slice type, plus static helpers for drawing a
 * burst-rate trend. MapToScreen clamps a rate to 0-360 and maps it linearly onto 4-204; the same
 * mapping places the fixed dark and light reference lines. GetTrendingSlice renders one column of
 * 32-bit pixels tinted by slice type, with a black marker at the trend value.
 */
using System;
using System.Drawing;

namespace CfmUI.DataModel
{
    public class CfmIBITrending
    {
        public static readonly int MAX_BURSTS_HOUR = 360; // The maximum number of bursts that can be displayed.
        private static Color colorActive   = Color.DarkOrange;
        private static Color colorSwitch   = Color.Yellow;
        private static Color colorPasive   = Color.LightGreen;
        private static Color colorTrending = Color.Black;
        private static uint alfa = 0xC0F1F1FF; 


        /// <summary>
        /// Through MapToScreen the dark lines fall at 4, about 87.3 and about 170.7, and the light
        /// lines at about 45.7, 129 and 204.
        /// </summary>
        public static double[] DarkLines = new double[] { MapToScreen(  0.0), MapToScreen( 150.0), MapToScreen( 300.0) };
        public static double[] LightLines = new double[] { MapToScreen( 75.0), MapToScreen( 225.0), MapToScreen( 360.0) };

        public CfmIBITrending()
        {
            this.TrendingValue = 0;
            this.BurstsCount = 0;
            this.SliceType = IBISLICETYPE.Passive;
        }

        public int TrendingValue { get; set; }
        public int BurstsCount { get; set; }
        public IBISLICETYPE   SliceType    { get; set; }
        
        public static double MapToScreen(double nY)
        {
            double input = Math.Max(0, Math.Min((double)MAX_BURSTS_HOUR, nY));
            double output0_200 = (double)(input * 200.0 / (double)MAX_BURSTS_HOUR);
            return output0_200 + 4.0;
        }

        public static byte[] GetTrendingSlice(int trendvalue, IBISLICETYPE ibislice, int size)
        {
            Color clr = CfmIBITrending.colorPasive;

            switch (ibislice)
            {
                case IBISLICETYPE.Active:
                    {
                        clr = CfmIBITrending.colorActive;
                    }
                    break;
                case IBISLICETYPE.Passive:
                    {
                        clr = CfmIBITrending.colorPasive;
                    }
                    break;
                case IBISLICETYPE.Switch:
                    {
                        clr = CfmIBITrending.colorSwitch;
                    }
                    break;
            }
            
            // The slice color's ARGB bits are masked with alfa before use; slice types not listed
            // in the switch keep the passive color.
            clr = Color.FromArgb(clr.ToArgb() & (int)alfa);
            double clampedTrend = Math.Min(trendvalue, CfmIBITrending.MAX_BURSTS_HOUR);
            // Marker row = clamped trend × size / 360, truncated and capped at size - 1: trend 180
            // with size 100 gives row 50, and a negative trend gives no marker.
            double normalized = (clampedTrend) * size / MAX_BURSTS_HOUR;
            int distance = (int)(normalized);
            if (distance >= size)
            {
                distance = size - 1;
            }
            byte[] b = new byte[size * sizeof(int)];

            // Bytes are written backward as A, R, G, B, so each pixel is stored B, G, R, A in
            // memory and pixel 0 occupies the last four bytes.
            for (int i = 0, j = size*sizeof(int)-1; i < size; ++i)
            {
                if(i == distance)
                {
                    b[j--] = CfmIBITrending.colorTrending.A;
                    b[j--] = CfmIBITrending.colorTrending.R;
                    b[j--] = CfmIBITrending.colorTrending.G;
                    b[j--] = CfmIBITrending.colorTrending.B;
                    continue;
                }

                b[j--] = clr.A;
                b[j--] = clr.R;
                b[j--] = clr.G;
                b[j--] = clr.B;
            }

            return b;
        }
    }
}
