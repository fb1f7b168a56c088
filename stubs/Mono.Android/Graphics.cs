// Stand-in for Android.Graphics: colours, typefaces, bitmaps and drawables as values the views hold.
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(unchecked((int)0xff000000) | (red << 16) | (green << 8) | blue);
        }

        /// <summary>
        /// Reads hex digits only, with or without a leading #. Android also accepts colour names
        /// and throws IllegalArgumentException on a bad string, where this throws a .NET parse
        /// exception.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            string hex = colorString.TrimStart('#');
            uint value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (hex.Length == 6)
                value |= 0xff000000;
            return new Color(unchecked((int)value));
        }

        public static Color Black { get { return new Color(unchecked((int)0xff000000)); } }
        public static Color White { get { return new Color(unchecked((int)0xffffffff)); } }
        public static Color Red { get { return new Color(unchecked((int)0xffff0000)); } }
        public static Color Green { get { return new Color(unchecked((int)0xff00ff00)); } }
        public static Color Yellow { get { return new Color(unchecked((int)0xffffff00)); } }
        public static Color Transparent { get { return new Color(0); } }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("x8", CultureInfo.InvariantCulture);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface() { }

        public static readonly Typeface Default = new Typeface();
        public static readonly Typeface Serif = new Typeface();
    }

    public class Bitmap : Java.Lang.Object
    {
        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }

            public static readonly CompressFormat Jpeg = new CompressFormat();
        }

        /// <summary>
        /// Writes nothing and returns false, whereas Android compresses into the stream.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            return false;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public int MinimumHeight
        {
            get { return 0; }
        }

        public int MinimumWidth
        {
            get { return 0; }
        }
    }

    public class BitmapDrawable : Drawable
    {
        public Bitmap Bitmap { get; private set; }
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom = 0,
            LeftRight = 6
        }

        public GradientDrawable(Orientation orientation, int[] colors) { }

        public void SetCornerRadius(float radius) { }
    }
}
