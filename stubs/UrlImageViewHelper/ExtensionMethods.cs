// Stand-in for the UrlImageViewHelper component: the image view shows the URL's image.
// Downloading and decoding it is a renderer's work, so the view is only pointed at the URL.
using Android.Widget;

namespace UrlImageViewHelper
{
    public static class ExtensionMethods
    {
        public static void SetUrlDrawable(this ImageView imageView, string url)
        {
            imageView.SetImageURI(Android.Net.Uri.Parse(url));
        }
    }
}
