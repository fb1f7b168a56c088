/*
 * Builds two-colour GradientDrawable backgrounds: getGradienBG parses both colour strings and
 * spreads them along the given orientation, and getGradienBGCurved builds that same gradient and
 * then rounds its corners.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace lorveNix
{
    //two-colour gradient backgrounds for buttons and containers
    public class gradientBG
    {
        public GradientDrawable.Orientation ToPBottom = GradientDrawable.Orientation.TopBottom;
        public GradientDrawable.Orientation LeftRight = GradientDrawable.Orientation.LeftRight;

        public GradientDrawable getGradienBG(string startColor, string endColor, GradientDrawable.Orientation orientation)
        {
            // Color.ParseColor throws on a string it can't read, such as "FF0000" without its #.
            return new GradientDrawable(orientation, new int[] { Color.ParseColor(startColor), Color.ParseColor(endColor) });
        }

        public GradientDrawable getGradienBGCurved(string startColor, string endColor, GradientDrawable.Orientation orientation, float cornerRadius)
        {
            GradientDrawable gradient = getGradienBG(startColor, endColor, orientation);
            gradient.SetCornerRadius(cornerRadius);
            return gradient;
        }
    }
}
