using System;
using System.Drawing;

namespace EmissionCalculator
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Mixes two colours, amount weighing the first: White.Blend(Red, 0.7) is 70 % white and
        /// 30 % red.
        /// </summary>
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            return Color.FromArgb(
                Mix(color.A, backColor.A, amount),
                Mix(color.R, backColor.R, amount),
                Mix(color.G, backColor.G, amount),
                Mix(color.B, backColor.B, amount));
        }

        /// <summary>
        /// Black text on light backgrounds and white text on dark ones, by perceived luminance.
        /// </summary>
        public static Color ContrastColor(this Color color)
        {
            var luminance = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;
            return luminance > 0.5 ? Color.Black : Color.White;
        }

        private static int Mix(byte value, byte backValue, double amount)
        {
            var mixed = (int)Math.Round(value * amount + backValue * (1 - amount));
            return Math.Max(0, Math.Min(255, mixed));
        }
    }
}
