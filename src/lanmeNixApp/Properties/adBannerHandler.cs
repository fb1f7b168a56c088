/*
 * Configures Android WebViews to show HTML banners from a remote page, and offers text helpers
 * that clean HTML markup out of strings. Each show method enables JavaScript and zoom, turns wide
 * viewport off, loads a banner address built from a fixed base plus the banner id, and attaches a
 * webViewClient built from the calling activity. Some variants first call resizeBanner, so the
 * view's height follows screen density before the page loads. Two data shapes for banner records
 * are also declared here: one whose string properties turn null into empty text, and one whose
 * data-contract names map the JSON fields of the mobilebannersapi table.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Content.PM;

using System;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Android.Net;

namespace lorveNix
{
	internal class adBannerHandler
	{
		/// <summary>
		/// Static, so every instance shares it; getAdbannerlink sets it to the empty string.
		/// </summary>
		public static string bannerLinkURL;
	
		/// <summary>
		/// Sizes the view, then loads the mobile banner page for bannerID. Any exception during
		/// setup or loading is swallowed, and the view keeps whatever state it had reached. A null
		/// bannerID concatenates as empty text.
		/// </summary>
		public void showAdBanner (Activity context, WebView adBannerWebView, string bannerID)
		{
			 
			try {
				resizeBanner(context, adBannerWebView);
				adBannerWebView.Settings.JavaScriptEnabled = true;
				adBannerWebView.Settings.SetSupportZoom (true);
				adBannerWebView.Settings.LoadWithOverviewMode = true;
				adBannerWebView.Settings.UseWideViewPort = false;
				adBannerWebView.LoadUrl ("http://www.cityguide.example/adbanners/mobilebanner.asp?id=" + bannerID);
				adBannerWebView.SetWebViewClient (new webViewClient (context));
			} catch {
			}
		}


		/// <summary>
		/// Same setup as showAdBanner, but without resizing, and the loaded address does not
		/// include bannerID, so every call loads the same page.
		/// </summary>
		public void showAdBannerOther (Activity context, WebView adBannerWebView, string bannerID)
		{
			try {
				adBannerWebView.Settings.JavaScriptEnabled = true;
				adBannerWebView.Settings.SetSupportZoom (true);
				adBannerWebView.Settings.LoadWithOverviewMode = true;
				adBannerWebView.Settings.UseWideViewPort = false;
				adBannerWebView.LoadUrl ("http://www.cityguide.example/adbanners/adbannerother.asp");
				adBannerWebView.SetWebViewClient (new webViewClient (context));
			} catch {
			}

		}

		/// <summary>
		/// Tab variant: resizes first, then loads the tab banner page for bannerID, with errors
		/// swallowed.
		/// </summary>
		public void showTabAdBanner (Activity context, WebView adBannerWebView, string bannerID)
		{
			try {
				resizeBanner(context, adBannerWebView);
				adBannerWebView.Settings.JavaScriptEnabled = true;
				adBannerWebView.Settings.SetSupportZoom (true);
				adBannerWebView.Settings.LoadWithOverviewMode = true;
				adBannerWebView.Settings.UseWideViewPort = false;
				adBannerWebView.LoadUrl ("http://www.cityguide.example/adbanners/tabbanner.asp?id=" + bannerID);
				adBannerWebView.SetWebViewClient (new webViewClient (context));
			} catch {
			}
		}

		/// <summary>
		/// Loads the main banner page for bannerID, keeping the view's current height.
		/// </summary>
		public void showmainAdBanner (Activity context, WebView adBannerWebView, string bannerID)
		{
			try {
			
				adBannerWebView.Settings.JavaScriptEnabled = true;
				adBannerWebView.Settings.SetSupportZoom (true);
				adBannerWebView.Settings.LoadWithOverviewMode = true;
				adBannerWebView.Settings.UseWideViewPort = false;
				adBannerWebView.LoadUrl ("http://www.cityguide.example/adbanners/mainmobilebanner.asp?id=" + bannerID);
				adBannerWebView.SetWebViewClient (new webViewClient (context));
			} catch {
			}
		}

		/// <summary>
		/// Has no try/catch, so exceptions from the view reach the caller. isTab only changes the
		/// query value appended to the address: true adds "&amp;tab=true" and false adds
		/// "&amp;tab=false".
		/// </summary>
		public void showmainAdBannerNew (Activity context, WebView adBannerWebView, string bannerID, bool isTab)
		{
				adBannerWebView.Settings.JavaScriptEnabled = true;
				adBannerWebView.Settings.SetSupportZoom (true);
				adBannerWebView.Settings.LoadWithOverviewMode = true;
				adBannerWebView.Settings.UseWideViewPort = false;
				if(isTab)
				adBannerWebView.LoadUrl ("http://www.cityguide.example/adbanners/mainmobileBanner.asp?id="+bannerID+"&tab=true");
				else
					adBannerWebView.LoadUrl ("http://www.cityguide.example/adbanners/mainmobileBanner.asp?id="+bannerID+"&tab=false");
				
				adBannerWebView.SetWebViewClient (new webViewClient (context));
		}

		/// <summary>
		/// Writes into the view's existing LayoutParameters, so the view must already have layout
		/// parameters. The 90 dp height set first is always overwritten by one of the two branches
		/// that follow.
		/// </summary>
		public void resizeBanner (Activity context, WebView adBannerWebView)
		{
			Android.Util.DisplayMetrics metrics = context.Resources.DisplayMetrics;

			int widthInPixels =metrics.WidthPixels;
			int heightInPixels =metrics.HeightPixels;
			float scale = context.Resources.DisplayMetrics.Density;			
			// Converts dp to pixels with rounding: at density 2.0 this gives (int)180.5 = 180.
			adBannerWebView.LayoutParameters.Height = (int)(90.0f * scale + 0.5f);
			// Low-density large screens (density below 1.5 and at least 700×950 pixels) get a
			// fixed 160 pixels. For example, density 1.0 at 800×1280 gives 160, while density 1.0
			// at 480×800 falls to the else branch and gives 100.
			if (scale < 1.5 && widthInPixels >= 700 && heightInPixels>=950) {
				//800*1280
				adBannerWebView.LayoutParameters.Height = 160;
			} else {
				// At density 1.5 this gives (int)150.5 = 150 pixels.
				adBannerWebView.LayoutParameters.Height = (int)(100.0f * scale + 0.5f);
			}

		}

		/// <summary>
		/// Resets the shared static link to empty, whatever bannerID is passed.
		/// </summary>
		public void getAdbannerlink (string bannerID)
		{
			bannerLinkURL = "";
		}

		/// <summary>
		/// Order matters here. &lt;br/&gt; and &lt;div&gt; become line breaks before the catch-all
		/// pattern removes the remaining tags, so those breaks survive. The catch-all is lazy, so
		/// "&lt;b&gt;x&lt;/b&gt;" loses only its tags and keeps "x". &amp;amp; is decoded first, so
		/// "&amp;amp;nbsp;" ends up as a plain space. A null desc makes Regex.Replace throw, and
		/// the catch returns "".
		/// </summary>
		public string stripTags (string desc)
		{
			try {
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "&amp;", "&");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "<br/>", "\r\n");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "</div>", "");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "<div>", "\r\n");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "<.*?>", "");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "&nbsp;", " ");

				return desc;
			} catch {
				return "";
			}
		}
		/// <summary>
		/// Strips tags, then removes "(Ad) " with its trailing space before any bare "(Ad)", so no
		/// stray space is left behind. A null input yields "" through stripTags.
		/// </summary>
		public string stripADTxt(string contentName)
		{
			return stripTags (contentName).Replace ("(Ad) ","").Replace("(Ad)","");
		}
		/// <summary>
		/// Applies the same replacements as stripTags except the generic tag removal, so any other
		/// tags stay in the text.
		/// </summary>
		public string castconvert(string desc)
		{
			try {
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "&amp;", "&");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "<br/>", "\r\n");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "</div>", "");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "<div>", "\r\n");
				desc = System.Text.RegularExpressions.Regex.Replace(desc, "&nbsp;", " ");

				return desc;
			} catch {
				return "";
			}
		}
	}

	/// <summary>
	/// Banner record whose bannerLinkURL, bannerImageURL and bannerID never read back as null: a
	/// null or empty stored value returns "". ID has no such guard.
	/// </summary>
	public class T_TRN_MOBILE_ADBANNERS
	{
		private string _bannerLinkURL;
		private string _bannerimageurl;
		private string _bannerid;			

		public string ID { get; set; }

		public string bannerLinkURL {
			get {
				if (string.IsNullOrEmpty (_bannerLinkURL))
					return "";
				else
					return _bannerLinkURL;
			}
			set { 
				_bannerLinkURL = value;
			}
		}

		public string bannerImageURL {
			get {
				if (string.IsNullOrEmpty (_bannerimageurl))
					return "";
				else
					return _bannerimageurl;
			}
			set { 
				_bannerimageurl = value;
			}
		}	

		public string bannerID {
			get {
				if (string.IsNullOrEmpty (_bannerid))
					return "";
				else
					return _bannerid;
			}
			set { 
				_bannerid = value;
			}
		}

	}

	/// <summary>
	/// The DataMember names fix the JSON field names on the wire, independently of the property
	/// names.
	/// </summary>
	[DataContract(Name = "mobilebannersapi")]
	public class mobile_banners
	{
		[DataMember(Name="id")]
		public string id { get; set; }

		[DataMember(Name="bannerId")]
		public string bannerId { get; set; }

		[DataMember(Name="bannerImageURL")]
		public string bannerImageURL { get; set; }

		[DataMember(Name="bannerImageDescription")]
		public string bannerImageDescription { get; set; }

		[DataMember(Name="bannerLinkURL")]
		public string bannerLinkURL { get; set; }

		[DataMember(Name="postedOn")]
		public System.DateTime postedOn { get; set; }

		[DataMember(Name="noSeen")]
		public float noSeen { get; set; }

		[DataMember(Name="lastseenon")]
		public System.DateTime lastseenon { get; set; }

		[DataMember(Name="category")]
		public string category { get; set; }

		[DataMember(Name="subCategory")]
		public string subCategory { get; set; }

	}
}
