using Android.App;
using Android.Content;
using Android.Webkit;

namespace lorveNix
{
    //opens the links followed in a WebView (banners, pages, trailers) in the app's own browser
    public class webViewClient : WebViewClient
    {
        private Activity context;

        public webViewClient(Activity context)
        {
            this.context = context;
        }

        /// <summary>
        /// Returning true stops the WebView from loading the link itself. Every followed link,
        /// whatever its scheme, is passed to advtWebBrowser as the "url" extra.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            Intent intent = new Intent();
            intent.SetClass(context, typeof(advtWebBrowser));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("url", url);
            context.StartActivity(intent);
            return true;
        }
    }
}
