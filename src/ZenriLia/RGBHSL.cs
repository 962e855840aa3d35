using System;
using System.Drawing;

namespace ZenriLia
{
    /// <summary>
    /// Converts colours between RGB and HSL (hue, saturation, lightness), so that one of the three
    /// can be changed while the others stay, e.g. a colour made lighter with its hue kept.
    /// </summary>
    public static class RGBHSL
    {
        /// <summary>
        /// A colour in HSL form; each part runs from 0 to 1 and is clamped to that range when set.
        /// </summary>
        public class HSL
        {
            double h, s, l;

            public double H
            {
                get { return h; }
                set { h = clamp(value); }
            }

            public double S
            {
                get { return s; }
                set { s = clamp(value); }
            }

            public double L
            {
                get { return l; }
                set { l = clamp(value); }
            }

            static double clamp(double v)
            {
                return v < 0 ? 0 : v > 1 ? 1 : v;
            }
        }

        public static HSL RGB_to_HSL(Color c)
        {
            HSL hsl = new HSL();
            // Color gives hue in degrees and saturation and brightness (HSL lightness) from 0 to 1.
            hsl.H = c.GetHue() / 360.0;
            hsl.S = c.GetSaturation();
            hsl.L = c.GetBrightness();
            return hsl;
        }

        public static Color HSL_to_RGB(HSL hsl)
        {
            double r, g, b;
            if (hsl.S == 0)
            {
                r = g = b = hsl.L;
            }
            else
            {
                double q = hsl.L < 0.5 ? hsl.L * (1 + hsl.S) : hsl.L + hsl.S - hsl.L * hsl.S;
                double p = 2 * hsl.L - q;
                r = hue_to_rgb(p, q, hsl.H + 1.0 / 3);
                g = hue_to_rgb(p, q, hsl.H);
                b = hue_to_rgb(p, q, hsl.H - 1.0 / 3);
            }
            return Color.FromArgb(to_byte(r), to_byte(g), to_byte(b));
        }

        static double hue_to_rgb(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 1.0 / 2) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        static int to_byte(double v)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
        }
    }
}
