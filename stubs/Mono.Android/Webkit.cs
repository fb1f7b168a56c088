// Stand-in for Android.Webkit: a WebView records what it loads; with no renderer, a loaded page reports full progress and its address as its title.
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public enum ZoomDensity
        {
            Far = 0,
            Medium = 1,
            Close = 2
        }

        public bool JavaScriptEnabled { get; set; }

        public bool LoadWithOverviewMode { get; set; }

        public bool UseWideViewPort { get; set; }

        public bool BuiltInZoomControls { get; set; }

        public ZoomDensity DefaultZoom { get; set; }

        /// <summary>
        /// Drops the flag, which Android keeps.
        /// </summary>
        public void SetSupportZoom(bool support) { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }

    public class WebView : ViewGroup
    {
        readonly WebSettings settings = new WebSettings();
        internal WebViewClient client;
        WebChromeClient chromeClient;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings
        {
            get { return settings; }
        }

        public string Url { get; private set; }

        public string Title { get; private set; }

        public void LoadUrl(string url)
        {
            Url = url;
            Title = url;
            Device.Post(delegate
            {
                if (chromeClient != null)
                    chromeClient.OnProgressChanged(this, 100);
            });
        }

        public void SetWebViewClient(WebViewClient client) { this.client = client; }

        public void SetWebChromeClient(WebChromeClient client) { chromeClient = client; }

        /// <summary>
        /// Does nothing here, whereas Android pauses the page's processing.
        /// </summary>
        public void OnPause() { }
    }
}
