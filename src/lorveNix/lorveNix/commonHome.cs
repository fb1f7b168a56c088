/*
 * Shows one directory section as a list of sub-sections and sends a tapped row to the screen for
 * that sub-section. The section key arrives as the "sectionType" intent extra. OnCreate maps it to
 * a title, checks connectivity and calls getList, which posts the key to the "commonhomeapi"
 * custom API, fills the list adapter and loads a banner. listView_ItemClick then picks the next
 * activity from the section key and the row's subsecType, passing values through intent extras and
 * static fields on the target classes. OnBackPressed uses the same key to send the user to a
 * parent section or to the main screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Util;
using Android.Webkit;


using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;

namespace lorveNix
{
    /// <summary>
    /// Portrait-only activity whose label is empty; OnCreate sets Title from the section key, so a
    /// key that no comparison matches leaves the title blank.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class commonHome : Activity
    {
		/// <summary>
		/// Section key read from the intent in OnCreate. It drives the title, the API query, item
		/// routing and where Back goes, so it must be the exact string that the server and every
		/// comparison below use.
		/// </summary>
		private string sectionType;
		/// <summary>
		/// Built in getList over _contentName; listView_ItemClick reads rows back from it by
		/// position, so taps can only be routed once getList has attached it.
		/// </summary>
		private ElectronicDefault listAdapter;
		/// <summary>
		/// Rows shown in the list, rebuilt from the API results in getList in the order the server
		/// returned them.
		/// </summary>
		public List<ElectcontentList> _contentName;
		public List<T_MAS_SUB_SECTIONS> _azureList;
		/// <summary>
		/// Loading dialog opened in OnCreate. Every exit path of OnCreate and getList dismisses it,
		/// and a few item branches put a short-lived dialog of their own into this field.
		/// </summary>
		ProgressDialog _progDialog;
		/// <summary>
		/// Banner identifier taken from the first API row and handed to adBannerHandler.
		/// </summary>
		string bannerID;
		/// <summary>
		/// Forwards the resume event to a resumeService built on this activity. Each lifecycle
		/// callback makes a new instance, so this class keeps no resumeService between calls.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume ();
			resumeService rs = new resumeService (this);
			rs.onResume ();
		}
		/// <summary>
		/// Forwards the pause event to a fresh resumeService after the base class has handled it.
		/// </summary>
		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService rs = new resumeService (this);
			rs.onPause ();
		}
		/// <summary>
		/// Sets up the screen and starts the data load, returning without waiting for it because
		/// getList is async void.
		/// </summary>
		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			// Initializes the Azure Mobile Services client for the Android platform before any
			// call goes through splashActivity.MobileService.
			CurrentPlatform.Init ();
			SetContentView (Resource.Layout.commonHome);

			// Shown before any work starts so the user sees progress while getList runs. It is
			// indeterminate, and whichever path finishes first, below or in getList, dismisses it.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			// Lifecycle hook, run after the dialog is up and before the extras are read.
			resumeService rs = new resumeService (this);
			rs.onCreate ();

			try
			{
				// Null when the extra is absent. In that case no title matches, and getList throws
				// on Replace; its own catch closes the dialog and leaves the list empty.
				sectionType = Intent.GetStringExtra("sectionType");
				// Each key is tested on its own rather than in an else chain. The keys are
				// distinct, so at most one assignment runs. Some keys map to a title that differs
				// from the key, for example "PTS" becomes "Places To Stay" and "quicklinks"
				// becomes "ATM, Fuel Stations, Pharmacy".
				if (sectionType == "Eating Out")
				{
                    this.Title = "Eating Out";
				}
				if (sectionType == "Shopping")
				{
                    this.Title = "Shopping";
				}
				if (sectionType == "PTS")
				{
                    this.Title = "Places To Stay";
				}
				// Reached when the Places To Stay screen reopens this activity for its HOTELS row;
				// Back from it returns to PTS.
				if (sectionType == "PTSHOTELS")
				{
                    this.Title = "Muscat Hotels";
				}
				if (sectionType == "Transport Services")
				{
                    this.Title = "Transport Services";
				}
				if (sectionType == "Gifts")
				{
                    this.Title = "Gifts & Flowers";
				}
				if (sectionType == "Home and Garden")
				{
                    this.Title = "Home and Garden";
				}
				if (sectionType == "Important Numbers")
				{
                    this.Title = "Local & Emergency NOS";
				}
				if (sectionType == "Business Services")
				{
                    this.Title = "Business Services";
				}
				if (sectionType == "Banqueting")
				{
                    this.Title = "Banqueting & Caterers";
				}
				// This key is lower-case, unlike the others. The comparisons are exact and
				// case-sensitive, so callers must pass it in exactly this form.
				if (sectionType == "quicklinks")
				{
                    this.Title = "ATM, Fuel Stations, Pharmacy";
				}
				if (sectionType == "Automotives")
				{
                    this.Title = "Automotives";
				}
				if (sectionType == "Furniture")
				{
                    this.Title = "Furniture & Home Decorating";
				}
				if (sectionType == "Sports")
				{
                    this.Title = "Sports";
				}
				if (sectionType == "Night Life")
				{
                    this.Title = "Night Life";
				}
				// The key keeps the spaces around the slash. Back from this section returns to
				// Night Life rather than the main screen.
				if (sectionType == "PUB / BARS")
				{
                    this.Title = "PUB / BARS";
				}
				if (sectionType == "Attractions")
				{
                    this.Title = "Attractions";
				}
				if (sectionType == "Travel Tours")
				{
                    this.Title = "Travel & Tours";
				}
				if (sectionType == "Kids Corner")
				{
                    this.Title = "Kids Corner";
				}
				if (sectionType == "Education")
				{
                    this.Title = "Education";
				}
				if (sectionType == "Financial Services")
				{
                    this.Title = "Financial & Legal Services";
				}
				if (sectionType == "Insurance Services")
				{
                    this.Title = "Insurance Services";
				}
				// Banking can be opened directly or from Financial Services; FinanceList.Caller
				// records which, and OnBackPressed reads it.
				if (sectionType == "Banking")
				{
                    this.Title = "Banking";
				}
				if (sectionType == "Classifieds")
				{
                    this.Title = "Classifieds";
				}
				if (sectionType == "Medical Services")
				{
                    this.Title = "Medical Services";
				}
				if (sectionType == "Hair and Beauty")
				{
                    this.Title = "Hair and Beauty";
				}
				if (sectionType == "Spa and Fitness")
				{
					this.Title = "Spa and Fitness";
				}
				if (sectionType == "Electronics")
				{
					this.Title = "Electronics and Phones";
				}
				if (sectionType == "Digital Media")
				{
					this.Title = "Digital Media";
				}
				// Built after the title is set, with this activity as its host.
				actionBarHandler myActionBar = new actionBarHandler(this);

				// The "connectivity" string is the name Android uses for its connectivity system
				// service. The network request is made only when the check passes. Otherwise the
				// dialog is closed here, the no-connection message is shown, and the list stays
				// empty.
				checkInternet netChk = new checkInternet ();
				if (netChk.isInetPerfect(this, "connectivity"))
				{
					getList (sectionType);
				}
				else
				{
					_progDialog.Dismiss ();
					netChk.showMsgInternet (this);
				}
			}
			catch(Exception error)
			{
                // Any exception thrown synchronously in the block lands here; it is written to the
                // console and the dialog is closed so the screen is not left blocked. getList
                // handles its own exceptions.
                System.Console.WriteLine("################" + error.Message.ToString() + "#####################");
				_progDialog.Dismiss ();
			}
		}

        /// <summary>
        /// Fetches the sub-sections for a section key, fills the list and loads the banner. Because
        /// it is async void, callers can't await it or see its exceptions, so it catches everything
        /// itself, and each of its exit paths dismisses the dialog.
        /// </summary>
        private async void getList(string sectionType)
		{
            try
            {
                // The key goes as the "section" parameter with every single quote doubled, so a
                // key such as Kids' Corner would be sent as Kids'' Corner. The keys compared in
                // this class contain no quotes, so they pass unchanged.
                Dictionary<string, string> myParams = new Dictionary<string, string> 
                { 
                    { "section", sectionType.Replace("'", "''")}
                };

                IEnumerable<T_MAS_SUB_SECTIONS> results;
                // POSTs to the custom API and deserializes the JSON reply into T_MAS_SUB_SECTIONS
                // rows; the client sends the dictionary as query-string parameters. Any failure
                // here, network or parsing, is treated as lost connectivity: the dialog is closed,
                // the message is shown, and nothing else on the screen is set up.
                try { results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", HttpMethod.Post, myParams); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                // Copies each API row into a display row in a new list, so a repeated call
                // replaces the old rows rather than appending to them.
                _contentName = new List<ElectcontentList>();
                for (int i = 0; i < results.Count(); i++)
                {
                    // If copying a row throws, the loop stops there and keeps the rows already
                    // added. For example, a failure at index 3 of 10 leaves indices 0 to 2 in the
                    // list.
                    try
                    {
                        ElectcontentList tempElectcontentList = new ElectcontentList();
                        tempElectcontentList.contentName = results.ElementAt(i).subsectiontype;
                        // The server's priority number becomes the row's contentID as text. The
                        // DAILY DEALS branches of the click handler treat an empty contentID as
                        // nothing to open.
                        tempElectcontentList.contentID = results.ElementAt(i).mob_priorityno.ToString();
                        tempElectcontentList.subsecType = results.ElementAt(i).subseckeyword;
                        // The icon address is the file server base joined directly to the row's
                        // image path, with no separator added here.
                        tempElectcontentList.restIcon = splashActivity.fileServerURL + results.ElementAt(i).mobrestimageurl;
                        tempElectcontentList.restComment = "lanmenix";
                        // isurl and url let a row open a web page; listView_ItemClick checks isurl
                        // before any section routing.
                        tempElectcontentList.isurl = results.ElementAt(i).isurl;
                        tempElectcontentList.url = results.ElementAt(i).url;

                        _contentName.Add(tempElectcontentList);
                    }
                    catch
                    {
                        break;
                    }
                }

                // The adapter and click handler are attached only after all rows are copied, so a
                // tap can't reach listView_ItemClick before listAdapter is set.
                listAdapter = new ElectronicDefault(this, _contentName);
                ListView listView = FindViewById<ListView>(Resource.Id.commonRestList);
                listView.Adapter = listAdapter;
                // Subscribed once per getList call. OnCreate calls getList once, so each tap runs
                // the handler once.
                listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);

                //BANNER CODE
                bannerID = results.ElementAt(0).topbannerid;
                // The banner id comes from the first row on the line above. With an empty result
                // that ElementAt(0) throws, and the outer catch closes the dialog: the list shows
                // no rows and the banner is not loaded.
                bool isTab = false;
                WebView webView = FindViewById<WebView>(Resource.Id.bannerWebView);
                DisplayMetrics display = this.Resources.DisplayMetrics;
                var screenWidth = display.WidthPixels;
                var screenHeight = display.HeightPixels;
                float density = Resources.DisplayMetrics.Density;
                // The default banner height is 90 dp converted to pixels and rounded down after
                // adding 0.5. At density 2.0 this is 90 × 2.0 + 0.5 = 180.5, cast to 180 px; at
                // density 1.5 it is 135.5, cast to 135 px.
                webView.LayoutParameters.Height = (int)(90 * density + 0.5f);
                // A low-density screen of at least 700 × 950 pixels counts as a tablet and gets a
                // fixed 160 px banner. For example, density 1.0 at 800 × 1280 qualifies, but
                // density 2.0 at 1080 × 1920 does not, because it fails the density test.
                if (density < 1.5 && screenWidth >= 700 && screenHeight >= 950)
                {
                    isTab = true;
                    webView.LayoutParameters.Height = 160;
                }
                // getAdbannerlink is called with the id before either show method. isTab then
                // picks the tablet or the phone variant.
                adBannerHandler adBannerProcess = new adBannerHandler();
                adBannerProcess.getAdbannerlink(bannerID);
                
                if (isTab)
                {
                    adBannerProcess.showTabAdBanner(this, webView, bannerID);
                }
                else
                {
                    adBannerProcess.showAdBanner(this, webView, bannerID);
                }

                // Hide device standard progress spinner
                _progDialog.Dismiss ();
            }
            catch (Exception)
            {
                // Any other failure after the API call, such as an empty result or a missing view,
                // ends here with only the dialog closed.
                _progDialog.Dismiss();
            }
		}
			
		/// <summary>
		/// Routes a tapped row. The row is fetched from listAdapter by position, and its subsecType
		/// and contentName, together with the section key, choose the target activity. Values reach
		/// the target as extras on the shared intent, as static fields assigned on the target
		/// class, or both. Matching is exact string equality, so a subsecType not listed falls to
		/// that section's else branch, or, in sections without one, does nothing.
		/// </summary>
		void listView_ItemClick (Object sender, AdapterView.ItemClickEventArgs e) 
		{ 
			ElectcontentList t = listAdapter.GetItemAtPosition(e.Position);
			Intent intent = new Intent();
			// listCount's shared counters are reset to zero on every tap before any branch runs;
			// many branches reset them again.
			listCount.startCount = 0;
			listCount.endCount = 0;

			// A row flagged as a URL opens the in-app browser with its address as the "url" extra,
			// whatever the section.
			if(t.isurl == true) 
			{
				Intent urlIntent = new Intent ();
				urlIntent.SetClass(this, typeof(advtWebBrowser));
				urlIntent.AddFlags(ActivityFlags.NewTask);
				urlIntent.PutExtra ("url", t.url);
				this.StartActivity (urlIntent);
			}
			else if (sectionType == "Eating Out")
			{
				if (t.subsecType == "FINE DINING")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					eoFineDining.area = "";
					eoFineDining.alpha = "";
					eoFineDining.cuisine ="";
					StartActivity (typeof(eoFineDining));
				}
				else if(t.subsecType == "CASUAL DINING")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					casualDiningDesign.area = "";
					casualDiningDesign.alpha = "";
					casualDiningDesign.cuisine ="";
					StartActivity (typeof(casualDiningDesign));
				}
				else if(t.subsecType == "THEME NIGHTS")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					StartActivity (typeof(thNighDayDesign));
				}
				else if(t.subsecType == "PUB/BAR FOOD")
				{
					// Opens the night-life list with intent extras and static fields;
					// nightLifeList.isfrom records Eating Out as the origin.
					intent.SetClass (this, typeof(nightLifeList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("nightLifeType", t.cuisineName);
					intent.PutExtra ("nightlifeHeadType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					nightLifeList.area = "";
					nightLifeList.alpha = "";
					nightLifeList.nightLifeType = t.cuisineName;
					nightLifeList.nightLifeHeadType ="PubBar";
					nightLifeList.Heading = t.contentName;
					nightLifeList.isfrom = "Eating Out";
					this.StartActivity (intent);
				}
				else if(t.subsecType == "FAST FOOD")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					fastFoodsDesign.area = "";
					fastFoodsDesign.alpha = "";
					StartActivity (typeof(fastFoodsDesign));
				}
				else if(t.subsecType == "COFFEE SHOPS")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					coffeeShopsDesign.area = "";
					coffeeShopsDesign.alpha = "";
					StartActivity (typeof(coffeeShopsDesign));
				}
				else if(t.subsecType == "ALL RESTAURANTS")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					allRestaurantsList.area = "";
					allRestaurantsList.alpha = "";
					allRestaurantsList.cuisine ="";
					StartActivity (typeof(allRestaurantsList));
				}
				else if(t.subsecType == "BUSINESS DINING")
				{
					// This group of sub-sections shares commonRestaurantsList and differs only in
					// searchEOType, which carries the subsecType string unchanged, for example
					// "BRUNCH" or "Late-Dining".
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "Child-Friendly")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "Late-Dining")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "Set-Price")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "CELEBRITY CHEF")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "Romantic Dining")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "Entertainment")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "BURGERS")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "PIZZA")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "AL FRESCO DINING")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "Private-Rooms")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "BRUNCH")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else if(t.subsecType == "SUNDAY BRUNCH")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					commonRestaurantsList.area = "";
					commonRestaurantsList.alpha = "";
					commonRestaurantsList.cuisine ="";
					commonRestaurantsList.searchEOType = t.subsecType;
					StartActivity (typeof(commonRestaurantsList));
				}
				else
				{
					// Any other Eating Out sub-section opens eoCommonList, with the row's
					// subsecType as resType and its label as resTitle.
					listCount.startCount = 0;
					listCount.endCount = 0;
					eoCommonList.area = "";
					eoCommonList.alpha = "";
					eoCommonList.cuisine ="";
					eoCommonList.resType = t.subsecType;
					eoCommonList.resTitle = t.contentName;
					StartActivity (typeof(eoCommonList));
				}
			}
			else if (sectionType == "PTS")
			{
				// Reopens this same activity with the key "PTSHOTELS", so the next screen loads
				// the hotel sub-sections from the API and gets the "Muscat Hotels" title.
				if(t.subsecType == "HOTELS")
				{
					Intent hotelIntent = new Intent ();
					hotelIntent.SetClass(this, typeof(commonHome));
					hotelIntent.AddFlags(ActivityFlags.NewTask);
					hotelIntent.PutExtra("sectionType", "PTSHOTELS");
					this.StartActivity(hotelIntent);
				}
				else
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					placesToStayList.area = "";
					placesToStayList.alpha = "";
					placesToStayList.activityTitle = t.contentName;
					placesToStayList.ptstype =t.subsecType;
					StartActivity (typeof(placesToStayList));
					// isfrom is assigned after StartActivity. Android creates the new activity
					// only after this handler returns, so the value is in place before the
					// target's OnCreate runs.
					placesToStayList.isfrom ="PTS";
				}
			}
			else if (sectionType == "PTSHOTELS")
			{
				listCount.startCount = 0;
				listCount.endCount = 0;
				placesToStayList.area = "";
				placesToStayList.alpha = "";
				placesToStayList.activityTitle = t.contentName;
				placesToStayList.ptstype =t.subsecType;
				StartActivity (typeof(placesToStayList));
				// Same list screen as the PTS else branch, with isfrom marking that it was opened
				// from the hotels sub-list.
				placesToStayList.isfrom ="PTSHOTELS";
			}
			else if (sectionType == "Classifieds")
			{
				 // Classifieds: the general screen takes a short type code in "generalType".
				 // Sub-sections not named here do nothing.
				 if (t.subsecType == "AUTOS")
				{
					StartActivity (typeof(classifiedsAutoHome));
				}
				else if (t.subsecType == "PROPERTIES")
				{
					StartActivity (typeof(classifiedsPropertiesHome));
				}
				else if (t.subsecType == "FOR SALE")
				{
					intent.SetClass (this, typeof(classifiedsGeneralHome));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("generalType", "sal");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "PETS")
				{
					intent.SetClass (this, typeof(classifiedsGeneralHome));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("generalType", "pets");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "SERVICES")
				{
					intent.SetClass (this, typeof(classifiedsGeneralHome));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("generalType", "ser");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "SITUATION VACANT")
				{
					intent.SetClass (this, typeof(classifiedsSituationvacant));
					intent.AddFlags (ActivityFlags.NewTask);
					this.StartActivity (intent);
				}
				else if (t.subsecType == "SPORTS EQUIPMENT")
				{
					intent.SetClass (this, typeof(classifiedsGeneralHome));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("generalType", "sports");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "COMPUTERS")
				{
					intent.SetClass (this, typeof(classifiedsGeneralHome));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("generalType", "computers");
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "Shopping")
			{
				// Shopping: each branch starts a screen with the shared intent and blank search
				// extras. Several branches first empty the target class's static _azureList, when
				// it is not null, so it holds no rows from an earlier visit.
				if (t.subsecType == "DEPARTMENT STORES")
				{
					intent.SetClass (this, typeof(shopDeptStore));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("searchAlpha", "");
					shopDeptStore.area = "";
					shopDeptStore.alpha = "";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "MALLS")
				{
					intent.SetClass (this, typeof(shopMallList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("searchAlpha", "");
					shopMallList.area = "";
					shopMallList.alpha = "";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "Top-Shopping")
				{
					intent.SetClass (this, typeof(shopCommonList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("filterType", t.subsecType);
					shopCommonList.area = "";
					shopCommonList.alpha = "";
					shopCommonList.filterType = t.subsecType;
					this.StartActivity (intent);
				}
				else if (t.subsecType == "FASHION BOULEVARD")
				{
					if (shopCommonCategoryList._azureList != null)
						shopCommonCategoryList._azureList.Clear();
					
					intent.SetClass (this, typeof(shopCommonCategoryList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("filterType", "Fashion");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "SUPER MARKETS")
				{
					intent.SetClass (this, typeof(shopSuperMktList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					shopDeptStore.area = "";
					shopDeptStore.alpha = "";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "MORE SHOPPING")
				{
					if (shopCommonCategoryList._azureList != null)
						shopCommonCategoryList._azureList.Clear();
					
					intent.SetClass (this, typeof(shopCommonCategoryList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("filterType", "Moreshop");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "SMART PHONES")
				{
					if (shopCommonList._azureList != null)
						shopCommonList._azureList.Clear();
					
					intent.SetClass (this, typeof(shopCommonList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("filterType", "SMARTPHONE");
					shopCommonList.area = "";
					shopCommonList.alpha = "";
					shopCommonList.filterType = "SMARTPHONE";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "Books")
				{
					if (shopCommonList._azureList != null)
						shopCommonList._azureList.Clear();
					
					intent.SetClass (this, typeof(shopCommonList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchCuisine", "");
					intent.PutExtra ("filterType", "Books");
					shopCommonList.area = "";
					shopCommonList.alpha = "";
					shopCommonList.filterType = "Books";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "JEWELRY SHOPS")
				{
					// Jewellery, toys and cosmetics all open giftShop and differ in giftShopType.
					// fromshopping "Shopping" sets this origin apart from the Gifts and Kids
					// Corner sections, which set "gifts" and "Kids".
					if (giftShop._jewelleryazureList != null)
						giftShop._jewelleryazureList.Clear ();
					
					intent.SetClass (this, typeof(giftShop));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.giftShopType = "Jewellery";
					giftShop.fromshopping = "Shopping";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "Toys")
				{
					if (giftShop._toysazureList != null)
						giftShop._toysazureList.Clear ();
					
					intent.SetClass (this, typeof(giftShop));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.giftShopType = "Toys";
					giftShop.fromshopping = "Shopping";
					intent.PutExtra ("Heading", t.contentName);
					this.StartActivity (intent);
				}
				else if (t.subsecType == "COSMETICS")
				{
					if (giftShop._toysazureList != null)
						giftShop._toysazureList.Clear ();
					
					intent.SetClass (this, typeof(giftShop));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.giftShopType = "COSMETICS";
					giftShop.fromshopping = "Shopping";
					intent.PutExtra ("Heading", t.contentName);
					this.StartActivity (intent);
				}
				else
				{
					// Any other shopping sub-section goes to shopCommonList, with "shopcommon" in
					// the static filterType field and the row's subsecType in stype and in the
					// filterType extra.
					intent.SetClass (this, typeof(shopCommonList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("shopType", t.contentName);
					intent.PutExtra ("filterType", t.subsecType);
					intent.PutExtra ("area", "");
					shopCommonList.stype = t.subsecType;
					shopCommonList.filterType = "shopcommon";
					shopCommonList.area = "";
					shopCommonList.alpha = "";
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "Night Life")
			{
				// Night Life: the pub, sports bar and outdoor bar rows put fixed head types
				// ("PubBar", "SportsBar", "outdoorBar") in the static field. Night clubs and the
				// unlisted rows pass the row's subsecType.
				if (t.subsecType == "PUB / BARS")
				{
					intent.SetClass (this, typeof(nightLifeList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("nightLifeType", t.cuisineName);
					intent.PutExtra ("nightlifeHeadType", t.subsecType);
  					intent.PutExtra ("Heading", t.contentName);
					nightLifeList.area = "";
					nightLifeList.alpha = "";
					nightLifeList.nightLifeType = t.cuisineName;
					nightLifeList.nightLifeHeadType = "PubBar";
					nightLifeList.Heading = t.contentName;
					nightLifeList.isfrom = "Night Life";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "NIGHT CLUBS")
				{
					intent.SetClass (this, typeof(nightLifeList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("nightlifeHeadType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					nightLifeList.isfrom = "Night Life";

					nightLifeList.area = "";
					nightLifeList.alpha = "";
					nightLifeList.nightLifeHeadType = t.subsecType;
					nightLifeList.Heading = t.contentName;
					this.StartActivity (intent);
				}
				else if (t.subsecType == "CINEMA")
				{
					intent.SetClass (this, typeof(newCinemasHome));
					this.StartActivity (intent);
				}
				else if (t.subsecType == "SPORTS BAR")
				{
					intent.SetClass (this, typeof(nightLifeList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("nightlifeHeadType", "SportsBar");
					intent.PutExtra ("Heading", t.contentName);
					nightLifeList.area = "";
					nightLifeList.alpha = "";
					nightLifeList.nightLifeHeadType = "SportsBar";
					nightLifeList.Heading = t.contentName;
					nightLifeList.isfrom = "Night Life";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "OUTDOOR BARS")
				{
					intent.SetClass (this, typeof(nightLifeList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("nightlifeHeadType", "outdoorBar");
					intent.PutExtra ("Heading", t.contentName);
					nightLifeList.area = "";
					nightLifeList.alpha = "";
					nightLifeList.nightLifeHeadType = "outdoorBar";
					nightLifeList.Heading = t.contentName;
					nightLifeList.isfrom = "Night Life";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "DAILY DEALS") 
				{
					// A deals row with an empty contentID opens nothing: the dialog is dismissed
					// and the handler returns. Otherwise dealsview gets the fixed "PubBar"
					// category in both the contentID and contentName extras.
					if (t.contentID == "")
					{
						_progDialog.Dismiss ();
						return;
					}
					intent.SetClass (this, typeof(dealsview));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("contentID", "PubBar");
					intent.PutExtra ("contentName", "PubBar");
					nightLifeList.isfrom = "Night Life";
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("isSale", "");
					this.StartActivity (intent);
					_progDialog.Dismiss ();
				}
				else
				{
					intent.SetClass (this, typeof(nightLifeList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("nightLifeType", t.cuisineName);
					intent.PutExtra ("nightlifeHeadType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					nightLifeList.isfrom = "Night Life";

					nightLifeList.area = "";
					nightLifeList.alpha = "";
					nightLifeList.nightLifeType = t.cuisineName;
					nightLifeList.nightLifeHeadType = t.subsecType;
					nightLifeList.Heading = t.contentName;
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "PUB / BARS")
			{
				intent.SetClass (this, typeof(nightLifeList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("searchArea", "");
				intent.PutExtra ("searchAlpha", "");
				intent.PutExtra ("nightLifeType", t.cuisineName);
				intent.PutExtra ("nightlifeHeadType", t.subsecType);
				intent.PutExtra ("Heading", t.contentName);
				nightLifeList.area = "";
				nightLifeList.alpha = "";
				nightLifeList.nightLifeType = t.cuisineName;
				nightLifeList.nightLifeHeadType = t.subsecType;
				nightLifeList.Heading = t.contentName;
				this.StartActivity (intent);
			}
			else if (sectionType == "Spa and Fitness") 
			{
				// Same deals rule as Night Life, with "HealthBeauty" as the category and "Spa"
				// recorded in nightLifeList.isfrom.
				if (t.subsecType == "DAILY DEALS") 
				{
					if(t.contentID == "")
					{
						_progDialog.Dismiss ();
						return;
					}
					intent.SetClass (this, typeof(dealsview));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("contentID", "HealthBeauty");
					intent.PutExtra ("contentName", "HealthBeauty");
					nightLifeList.isfrom = "Spa";
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("isSale", "");
					this.StartActivity (intent);
					_progDialog.Dismiss ();
				} 
				else 
				{
					// Other spa rows open spaFitList after its static list is emptied; the row
					// label goes into both hoteltype and Heading.
					if (spaFitList._azureList != null)
						spaFitList._azureList.Clear ();

					intent.SetClass (this, typeof(spaFitList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("Type", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					spaFitList.hoteltype = t.contentName;
					spaFitList.Heading = t.contentName;
					spaFitList.area = "";
					spaFitList.alpha = "";
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "quicklinks")
			{
				// Pharmacies use MedicalServicesList, which the Medical Services section also
				// uses; isfrom "Fuel" marks this origin, while Medical Services sets "Medical".
				// Every other quick link opens fuelstations with the row's subsecType as contype.
				if (t.subsecType == "PHARMACIES")
				{
					intent.SetClass (this, typeof(MedicalServicesList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("passcontentType", "Pharmacies");
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("searchArea", "");
					MedicalServicesList.isfrom = "Fuel";
					this.StartActivity (intent);
				}
				else
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					fuelstations.area = "";
					fuelstations.alpha = "";
					fuelstations.Heading = t.contentName;
					fuelstations.contype = t.subsecType;
					StartActivity (typeof(fuelstations));
				}
			}
			else if (sectionType == "Home and Garden")
			{
				// Interior design and architect rows share one list screen and pass subsecType as
				// the content type.
				if (t.subsecType == "INTDESIGN" || t.subsecType == "ARCHITECT")
				{
					intent.SetClass (this, typeof(InteriorDesignList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("passcontentType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("searchAlpha", "");
					this.StartActivity (intent);
					homeNgardenList.isfrom = "Home and Garden";
				}
				else if (t.subsecType == "CONSTRUCTION")
				{
					intent.SetClass (this, typeof(ConstructionMaintenance));
					intent.AddFlags (ActivityFlags.NewTask);
					this.StartActivity (intent);
					homeNgardenList.isfrom = "CONSTRUCTION";
				}
				else if (t.subsecType == "Central Heating")
				{
                    // A loading dialog is shown and dismissed around StartActivity, and the new
                    // dialog replaces the reference held in _progDialog.
                    _progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle,activitySpinner._loadingText, true);
					intent.SetClass (this, typeof(centralHeadingsubdivision));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("sectionType", "Central Heating");
					this.StartActivity (intent);
					_progDialog.Dismiss ();
				}
				else if (t.subsecType == "HOME APPLIANCE")
				{
					intent.SetClass (this, typeof(homeappliHome));
					intent.AddFlags (ActivityFlags.NewTask);
					this.StartActivity (intent);
					homeNgardenList.isfrom = "Home and Garden";
				}
				else
				{
					intent.SetClass (this, typeof(homeNgardenList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("passcontentType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("searchAlpha", "");
					homeNgardenList.isfrom = "Home and Garden";
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "Transport Services")
			{
				// Transport has no per-row branching: every row opens TransportList with its
				// subsecType and label, both as extras and as static fields.
				intent.SetClass (this, typeof(TransportList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("Heading", t.contentName);
				intent.PutExtra ("passcontentType", t.subsecType);
				intent.PutExtra ("searchArea", "");
				intent.PutExtra ("searchAlpha", "");
				TransportList.contype = t.subsecType;
				TransportList.Heading = t.contentName;
				TransportList.area = "";
				TransportList.alpha = "";
				this.StartActivity (intent);
			}
			else if (sectionType == "Gifts")
			{
				// Gifts: each named gift type sets giftShopType and fromshopping "gifts" before
				// starting giftShop. Pets goes to petservices instead, and an unlisted type passes
				// its subsecType straight through as giftShopType.
				if (t.subsecType == "Confectionary")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Confectionary";
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
				else if (t.subsecType == "Flowers")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Flowers";
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
				else if (t.subsecType == "Jewellery")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Jewellery";
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
				else if (t.subsecType == "Toys")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Toys";
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
				else if (t.subsecType == "Perfumes")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Perfumes";
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
				else if (t.subsecType == "Phones")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Phones";
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
				else if (t.subsecType == "Pets")
				{
                    // As with Central Heating, a dialog is shown and dismissed around the launch
                    // and replaces the reference in _progDialog.
                    _progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle,activitySpinner._loadingText, true);
					intent.SetClass (this, typeof(petservices));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("sectionType", "Pets");
					this.StartActivity (intent);
					_progDialog.Dismiss ();
				}
				else
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = t.subsecType;
					giftShop.fromshopping = "gifts";
					StartActivity (typeof(giftShop));
				}
			}
			else if (sectionType == "Important Numbers")
			{
				// Clubs and Worship reuse the Museums screen with a fixed content type and isfrom
				// "Local"; every other row opens TelNos with the row's subsecType.
				if (t.subsecType == "Clubs")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(Museums));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					Museums.conType = "Clubs and Orgn";
					Museums.isfrom = "Local";
					intent.PutExtra ("passcontentType", "Clubs and Orgn");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "Worship")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(Museums));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					Museums.conType = "Places of Worship";
					Museums.isfrom = "Local";
					intent.PutExtra ("passcontentType", "Places of Worship");
					this.StartActivity (intent);
				}
				else
				{
					intent.SetClass (this, typeof(TelNos));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("passcontentType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("searchAlpha", "");
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "Business Services")
			{
				// Business Services, Banqueting, Medical Services and Travel also route every row
				// to one list screen, differing only in the extras and static fields they fill.
				intent.SetClass (this, typeof(BusinessServicesList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("passcontentType", t.subsecType);
				intent.PutExtra ("Heading", t.contentName);
				intent.PutExtra ("searchAlpha", "");
				intent.PutExtra ("searchArea", "");
				BusinessServicesList.isfrom = "BusinessServices";
				this.StartActivity (intent);
			}
			else if (sectionType == "Banqueting")
			{
				intent.SetClass (this, typeof(BanquetsList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("passcontentType", t.subsecType);
				intent.PutExtra ("Heading", t.contentName);
				intent.PutExtra ("searchAlpha", "");
				intent.PutExtra ("searchArea", "");
				this.StartActivity (intent);
			}
			else if (sectionType == "Automotives")
			{
				// Automotives: pre-owned dealers, a fixed set of new-vehicle dealer types, and
				// everything else each go to a different screen. The dealer test compares against
				// each listed string exactly.
				if (t.subsecType == "Pre-Owned Car Dealers")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					preownedcarList.Heading = t.contentName;
					preownedcarList.contype = t.subsecType;
					StartActivity (typeof(preownedcarList));
				}
				else if (t.subsecType == "Auto Dealers, Car Dealers" || t.subsecType == "Bike Dealers"
					|| t.subsecType == "ATV Dealers" || t.subsecType == "Boat Dealers" || t.subsecType == "Jet Ski Dealer"
					|| t.subsecType == "Bicycle")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					newcarview.area = "";
					newcarview.alpha = "";
					newcarview.Heading = t.contentName;
					newcarview.contype = t.subsecType;
					StartActivity (typeof(newcarview));
				}
				else
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					autocarelist.area = "";
					autocarelist.alpha = "";
					autocarelist.Heading = t.contentName;
					autocarelist.contype = t.subsecType;
					StartActivity (typeof(autocarelist));
				}
			}
			else if (sectionType == "Furniture")
			{
				// Furniture, Sports, Attractions, Electronics and Digital Media follow one
				// pattern: reset the counters and filters, store the row label and subsecType in
				// the target's static fields, and start it without extras.
				listCount.startCount = 0;
				listCount.endCount = 0;
				FurnitureList.area = "";
				FurnitureList.alpha = "";
				FurnitureList.Heading = t.contentName;
				FurnitureList.contype = t.subsecType;
				StartActivity (typeof(FurnitureList));
			}
			else if (sectionType == "Sports")
			{
				listCount.startCount = 0;
				listCount.endCount = 0;
				SportsClubList.area = "";
				SportsClubList.alpha = "";
				SportsClubList.Heading = t.contentName;
				SportsClubList.contype = t.subsecType;
				StartActivity (typeof(SportsClubList));
			}
			else if (sectionType == "Attractions")
			{
				listCount.startCount = 0;
				listCount.endCount = 0;
				artAndCulture.area = "";
				artAndCulture.alpha = "";
				artAndCulture.conType = t.subsecType;
				artAndCulture.Heading = t.contentName;
				StartActivity (typeof(artAndCulture));
			}
			else if (sectionType == "Education")
			{
				// The day-nursery row names its caller in an extra, while the Kids Corner DN row
				// sets the static dayNurseries.Caller instead.
				if (t.subsecType == "daynursery")
				{
					intent.SetClass (this, typeof(dayNurseries));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("caller", "Education");
					this.StartActivity (intent);
				}
				else
				{
					intent.SetClass (this, typeof(educationInstitute));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("passcontentType", t.subsecType);
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("searchAlpha", "");
					intent.PutExtra ("searchArea", "");
					this.StartActivity (intent);
				}
			}
			else if (sectionType == "Medical Services")
			{
				MedicalServicesList.isfrom = "Medical";
				intent.SetClass (this, typeof(MedicalServicesList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("passcontentType", t.subsecType);
				intent.PutExtra ("Heading", t.contentName);
				intent.PutExtra ("searchAlpha", "");
				intent.PutExtra ("searchArea", "");
				this.StartActivity (intent);
			}
			else if (sectionType == "Travel Tours")
			{
				intent.SetClass (this, typeof(TravelList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("passcontentType", t.subsecType);
				TravelList.conType = t.subsecType;
				TravelList.Heading = t.contentName;
				TravelList.area = "";
				TravelList.alpha = "";
				intent.PutExtra ("searchArea", "");
				intent.PutExtra ("searchAlpha", "");
				this.StartActivity (intent);
			}
			else if (sectionType == "Hair and Beauty")
			{
				intent.SetClass (this, typeof(HairNbeauty_List));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("searchArea", "");
				intent.PutExtra ("searchAlpha", "");
				HairNbeauty_List.conType = t.subsecType;
				HairNbeauty_List.Heading = t.contentName;
				HairNbeauty_List.area = "";
				HairNbeauty_List.alpha = "";
				this.StartActivity (intent);
			}
			else if (sectionType == "Kids Corner")
			{
				// Kids Corner rows use two-letter codes. AC and MD share TelNos with different
				// content types, and a code not listed here does nothing.
				if (t.subsecType == "AC")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(TelNos));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("passcontentType", "Art Classes");
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("searchAlpha", "");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "JS")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(whattodo));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("passcontentType", "JUNIOR SPORTS");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "MD")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(TelNos));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("passcontentType", "Music Classes");
					intent.PutExtra ("Heading", t.contentName);
					intent.PutExtra ("searchAlpha", "");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "DN")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(dayNurseries));
					intent.AddFlags (ActivityFlags.NewTask);
					dayNurseries.Caller = "Kids Corner";
					this.StartActivity (intent);
				}
				else if (t.subsecType == "AM")
				{
					listCount.startCount = 0;
					listCount.endCount = 0;
					intent.SetClass (this, typeof(Museums));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					Museums.conType = "Amusment Center";
					Museums.isfrom = "Kids Corner";
					intent.PutExtra ("passcontentType", "Amusment Center");
					this.StartActivity (intent);
				}
				else if (t.subsecType == "Phones")
				{
					// The Phones code opens giftShop as a toys list with fromshopping "Kids".
					listCount.startCount = 0;
					listCount.endCount = 0;
					giftShop.area = "";
					giftShop.alpha = "";
					giftShop.Heading = t.contentName;
					giftShop.giftShopType = "Toys";
					giftShop.fromshopping = "Kids";
					intent.PutExtra ("caller", "Kids");
					StartActivity (typeof(giftShop));
				}
			}
			else if (sectionType == "Insurance Services")
			{
				intent.SetClass (this, typeof(insurancesAll));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("searchArea", "");
				intent.PutExtra ("searchAlpha", "");
				insurancesAll.conType = t.subsecType;
				insurancesAll.Heading = t.contentName;
				insurancesAll.area = "";
				insurancesAll.alpha = "";
				this.StartActivity (intent);
			}
			else if (sectionType == "Electronics")
			{
				listCount.startCount = 0;
				listCount.endCount = 0;
				ElectronicComplist.area = "";
				ElectronicComplist.alpha = "";
				ElectronicComplist.Heading = t.contentName;
				ElectronicComplist.contype = t.subsecType;
				StartActivity (typeof(ElectronicComplist));
			}
			else if (sectionType == "Digital Media")
			{
				listCount.startCount = 0;
				listCount.endCount = 0;
				digitalMediaList.area = "";
				digitalMediaList.alpha = "";
				digitalMediaList.Heading = t.contentName;
				digitalMediaList.contype = t.subsecType;
				StartActivity (typeof(digitalMediaList));
			}
			else if (sectionType == "Banking")
			{
				// Marks the Banking list as opened directly (Caller "BANK") before starting
				// FinanceList.
				intent.SetClass (this, typeof(FinanceList));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("searchArea", "");
				intent.PutExtra ("searchAlpha", "");
				FinanceList.conType = t.subsecType;
				FinanceList.Heading = t.contentName;
				FinanceList.area = "";
				FinanceList.alpha = "";
				FinanceList.Caller = "BANK";
				this.StartActivity (intent);
			}
			else if (sectionType == "Financial Services")
			{
				// The Banking row reopens this activity with the key "Banking" and sets
				// FinanceList.Caller to "FS", which OnBackPressed reads to return to Financial
				// Services. Caller is a shared static, so a later tap in that Banking list sets it
				// to "BANK" and changes where Back goes from there.
				if (t.subsecType == "Banking")
				{
					intent.SetClass (this, typeof(commonHome));
					intent.PutExtra("sectionType", "Banking");
					FinanceList.Caller = "FS";
					this.StartActivity(intent);
				}
				else
				{
					intent.SetClass (this, typeof(finlegserList));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("searchArea", "");
					intent.PutExtra ("searchAlpha", "");
					finlegserList.conType = t.subsecType;
					finlegserList.Heading = t.contentName;
					finlegserList.area = "";
					finlegserList.alpha = "";
					this.StartActivity (intent);
				}
			}

		}

		/// <summary>
		/// Runs the base Back handling, which finishes this activity, then notifies resumeService
		/// and starts a screen chosen by the section key: Night Life for PUB / BARS, PTS for
		/// PTSHOTELS, Financial Services for Banking opened from there, and the main screen
		/// otherwise.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();

			resumeService rs = new resumeService (this);
			rs.onBack ();

			if(sectionType == "PUB / BARS")
			{
				Intent intent = new Intent ();
				intent.SetClass(this, typeof(commonHome));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra("sectionType", "Night Life");
				this.StartActivity(intent);
			}
			else if(sectionType == "PTSHOTELS")
			{
				Intent intent = new Intent ();
				intent.SetClass(this, typeof(commonHome));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra("sectionType", "PTS");
				this.StartActivity(intent);
			}
			else if(sectionType == "Kids Corner")
			{
				// Kids Corner returns to main without ClearTop. The later main-screen branches add
				// ClearTop, so if main is already in the task, the activities above it are closed.
				Intent intent = new Intent ();
				intent.AddFlags(ActivityFlags.NewTask);
				intent.SetClass(this, typeof(main));
				this.StartActivity(intent);
			}
			else if (FinanceList.Caller == "FS" && sectionType == "Banking")
			{
				Intent intent = new Intent ();
				intent.SetClass(this, typeof(commonHome));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra("sectionType", "Financial Services");
				this.StartActivity(intent);
			}
			else if (FinanceList.Caller == "BANK" && sectionType == "Banking")
			{
				Intent intent = new Intent ();
				intent.SetClass(this, typeof(main));
				intent.AddFlags(ActivityFlags.ClearTop);
				intent.AddFlags(ActivityFlags.NewTask);
				this.StartActivity(intent);
			}
			else
			{
				Intent intent = new Intent ();
				intent.SetClass(this, typeof(main));
				intent.AddFlags(ActivityFlags.ClearTop);
				intent.AddFlags(ActivityFlags.NewTask);
				this.StartActivity(intent);
			} 
		}

        /// <summary>
        /// Forwards the stop event to a new resumeService after the base class has stopped the
        /// activity.
        /// </summary>
        protected override void OnStop()
        {
			base.OnStop();
			resumeService rs = new resumeService(this);
			rs.onStop();
        }
   	}
}
