using System;
using System.Linq;		
using Android.Runtime;
using Android.Content;
using Android.App;
using Android.Util;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using UrlImageViewHelper;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Android.Net;
using Android.Locations;
using Android.Webkit;
using Android.Content.PM;

namespace lorveNix
{
	//Displays the payment pages within the mobile app
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class paymentBrowser : Activity
	{
		private ProgressDialog _progDialog; 

		protected override void OnCreate(Bundle bundle)
		{		
			//Enables progress in the action bar for loading URL
			RequestWindowFeature (WindowFeatures.Progress);
			base.OnCreate(bundle);
			//Starts the "yes" backpressed check
			new resumeService(this).onCreate ();

			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			string url = Intent.GetStringExtra ("url");
			// The WebView built in code becomes the whole content view.
			WebView webView = new WebView (this);
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.SetSupportZoom(true);
			webView.Settings.LoadWithOverviewMode = true;
			webView.Settings.UseWideViewPort = true;
			// The chrome client receives the dialog so it can close it once loading completes.
			webView.SetWebChromeClient (new paymentWebChromeClient(this, _progDialog));
			webView.LoadUrl(url);
			webView.SetWebViewClient (new paymentWebViewClient(this));

			SetContentView (webView);
		}			

		//Starts the "activity in the background" handling process
		protected override void OnPause()
		{
			base.OnPause ();
			new resumeService(this).onPause ();
		}

		//Starts the "activity went to the background" handling process
		protected override void OnResume()
		{
			base.OnResume ();
			new resumeService(this).onResume ();
		}

		//On backpress starts the previous activity
		public override void OnBackPressed()
		{
			base.OnBackPressed ();
			new resumeService(this).onBack ();
		}		

		//Prohibits spinning process to be continued
		protected override void OnStop()
		{
			base.OnStop ();
			new resumeService(this).onStop ();
		}
	}

	//Shows the page title and loading progress of the payment browser
	public class paymentWebChromeClient : WebChromeClient
	{		
		private Activity _context;
		private ProgressDialog _progDialog; 

		public paymentWebChromeClient(Activity context, ProgressDialog progDialog)
		{
			_context = context;
			_progDialog = progDialog;
		}

		public override void OnProgressChanged(Android.Webkit.WebView view, int newProgress)
		{	
			base.OnProgressChanged (view, newProgress);
			// The activity title follows the loaded page's title.
			_context.Title = view.Title;
			//When the progress reaches 100 it is assumed the page is loaded
			if (newProgress == 100) 
			{
				// Progress reaches 100 on every page load, so this can be called on a dialog that
				// is already dismissed.
				_progDialog.Dismiss ();
			}
			//Allows url progress bar to load as the progress takes place
			_context.SetProgress (newProgress * 100);	

			actionBarHandler abh = new actionBarHandler (_context);
		}
	}

	//Opens the followed links within the mobile app
	public class paymentWebViewClient : WebViewClient
	{		
		private Activity context;

		public paymentWebViewClient(Activity context)
		{
			this.context = context;
		}

		//Stops the pages from opening in the browser. All followed links will be from the app.		
		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
		{          
			// Every followed link opens a new paymentBrowser with that url. Returning true stops
			// this WebView from loading it, so Back returns to the previous page's activity.
			Intent intent = new Intent ();
			intent.SetClass (view.Context, typeof(paymentBrowser));
			intent.AddFlags (ActivityFlags.NewTask);
			//Passes the url to the payment browser activity
			intent.PutExtra ("url", url);
			view.Context.StartActivity(intent);

			return true;
		}
	}
}
