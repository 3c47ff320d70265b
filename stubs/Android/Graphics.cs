// Stand-in for Android.Graphics and Android.Util: colours and display metrics. Nothing is rendered.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { ToArgb = argb; }
        public int ToArgb { get; }

        /// <summary>Parses "#RRGGBB" or "#AARRGGBB", as Android does.</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            if (hex.Length != 6 && hex.Length != 8) throw new ArgumentException("Unknown color");
            uint value = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color((int)(hex.Length == 6 ? 0xff000000 | value : value));
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object { }
}
