/*
 * Opens the ad link passed in the "url" intent extra in a full-screen WebView created in code,
 * with JavaScript, zoom and wide viewport enabled. A chrome client mirrors the page title and
 * loading progress onto the activity's title and window progress bar. Lifecycle callbacks forward
 * to a fresh resumeService each time.
 */
using System;
using System.Linq;


using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Android.Graphics;
using Android.Graphics.Drawables;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lorveNix
{
	[Activity (Label = "")]
	public class advtWebBrowser : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			// Requested before base.OnCreate and SetContentView so the window progress bar exists
			// for SetProgress to drive.
			RequestWindowFeature (WindowFeatures.Progress);
			base.OnCreate (bundle);		
			resumeService r = new resumeService(this);
			r.onCreate ();
			string adURL = Intent.GetStringExtra ("url");

			
			WebView wv = new WebView (this);
			wv.Settings.JavaScriptEnabled = true;
			wv.Settings.SetSupportZoom (true);
			wv.Settings.LoadWithOverviewMode = true;
			// Unlike the banners, wide viewport is on here; together with overview mode, this lays
			// pages out at their full width and zooms out to fit them on screen.
			wv.Settings.UseWideViewPort = true;
			wv.SetWebChromeClient (new CustomWebChromeClient (this));
			wv.LoadUrl (adURL);
			wv.SetWebViewClient (new webViewClient (this));
			SetContentView (wv);
		}

		protected override void OnPause()
		{
			base.OnPause ();
			resumeService r = new resumeService (this);
			r.onPause();
		}

		protected override void OnResume()
		{
			base.OnResume ();
			resumeService r = new resumeService (this);
			r.onResume();
		}
		public override void OnBackPressed() {
			base.OnBackPressed ();
			resumeService r = new resumeService (this);
			r.onBack ();

		}

		protected override void OnStop()
		{
			base.OnStop ();
			resumeService r = new resumeService (this);
			r.onStop();
		} 
	}
	public class CustomWebChromeClient : WebChromeClient
	{
		Activity _context;

		public CustomWebChromeClient (Activity context)
		{
			_context = context;
		}

		/// <summary>
		/// A null title shows as empty, and any title containing either maps marker shows "Maps".
		/// Progress from 0–100 is scaled to the window's 0–10000 range, so 45 becomes 4500.
		/// </summary>
		public override void OnProgressChanged (WebView view, int newProgress)
		{
			base.OnProgressChanged (view, newProgress);
			
			if (view.Title == null) {
				_context.Title = "";				
			} else
			if (view.Title.Contains ("maps.google.com")||view.Title.Contains("google.com/maps/")) {
				
				_context.Title = "Maps";
			} else {
				_context.Title = view.Title;
			}

			_context.SetProgress (newProgress * 100);
			// A new actionBarHandler is built for the activity on each progress update.
			actionBarHandler a = new actionBarHandler (_context);
			
		}
	}
}
