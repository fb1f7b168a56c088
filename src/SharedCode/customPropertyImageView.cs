/*
 * Shows a single image in a WebView, taking its URL from the "imageurl" intent extra, with pinch
 * zoom and the built-in zoom controls on and the default zoom density set to Far.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;

namespace lorveNix
{
    [Activity(Label = "Image Viewer")]            
    public class customPropertyImageView : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.propertyImagePopUp);

            // Capture WebView On Create();
            WebView webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
            webView.Settings.SetSupportZoom(true);

            webView.Settings.BuiltInZoomControls = true;
            // GetStringExtra returns null when the launching intent did not set "imageurl".
            webView.LoadUrl(Intent.GetStringExtra("imageurl"));

        }

    }
}
