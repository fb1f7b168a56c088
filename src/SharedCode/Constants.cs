/*
 * Fixed colours, parsed once from hex strings when the class is first used and shared read-only by
 * the screens.
 */
using Android.Graphics;

namespace lorveNix
{
    //the app's colours
    public static class Constants
    {
        public static readonly Color telNoBackColor = Color.ParseColor("#0066cc");
        public static readonly Color callBackColor = Color.ParseColor("#e5e5e5");
        public static readonly Color samenutypetitletextColor = Color.White;
        public static readonly Color samenutypetitleBackColor = Color.ParseColor("#6d929b");
    }
}
