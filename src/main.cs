/*
 * Builds the app's portrait home screen: a ListView of category rows with a remote header image
 * and a footer of four buttons. When the connectivity check passes, it also sizes and fills an ad
 * banner, registers for push, and checks for updates. A tap on a row is matched against the row's
 * string section ID and opens another activity, often passing a section name as an intent extra.
 * Every lifecycle callback calls the base method first and then a new resumeService instance. The
 * Join us footer button opens a form dialog that validates its fields and sends the enquiry
 * through emailAsyncClass.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Webkit;
using System.Collections.Generic;
using System.Linq;
using Android.Locations;
using System.Timers;
using Android.Content.PM;
using System.Runtime;
using UrlImageViewHelper;

namespace lorveNix
{
	/// <summary>
	/// Orientation is fixed to portrait, so the pixel width read once in OnCreate is the width that
	/// the header, banner and footer sizes are computed from.
	/// </summary>
	[Activity (Label = "LanmeNix - Your Local Search", ScreenOrientation = ScreenOrientation.Portrait)]
	public class main : Activity
	{
		const string TAG = "PushSharp-GCM";
		bool registered = false;
		/// <summary>
		/// Adapter over customHomeItemsList; the click handler reads rows back from it by index.
		/// </summary>
		customHomeListCell customHomeAdapter;
		/// <summary>
		/// Its Count sets the upper bound of clickable positions in lvCustomHome_ItemClick.
		/// </summary>
		List<customHomeListItems> customHomeItemsList;
		/// <summary>
		/// Section IDs are strings compared by value in lvCustomHome_ItemClick, where the first
		/// matching branch wins, so each ID must stay unique. They do not follow list order: Home
		/// &amp; Garden is 33 while Furniture is 30.
		/// </summary>
		public const string constEatingOut = "1";
		public const string constShopping = "2";
		public const string constNightLife = "3";
		public const string constEvents = "4";
		public const string constDailyDeals = "5";
		public const string constCinema = "6";
		public const string constOpera = "7";
		public const string constSpaFitness = "8";
		public const string constElectronics = "9";
		public const string constGiftsFlowers = "10";
		public const string constClassifieds = "11";
		public const string constAutomotives = "12";
		public const string constFuelPharmaciesAtm = "13";
		public const string constRealEstate = "14";
		public const string constHairBeauty = "15";
		public const string constEducation = "16";
		public const string constPlacesToStay = "17";
		public const string constMedicalServices = "18";
		public const string constDigitalMedia = "19";
		public const string constFamilyFun = "20";
		public const string constTravelTours = "21";
		public const string constBookYourFlight = "22";
		public const string constKidscorner = "23";
		public const string constArabicphrases = "24";
		public const string constRentACar = "25";
		public const string constSports = "26";
		public const string constFinancialLegal = "27";
		public const string constBanking = "28";
		public const string constInsuranceServices = "29";
		public const string constFurniture = "30";
		public const string constHomeGarden = "33";
		public const string constBusinessServices = "34";
		public const string constLocalServices = "35";
		public const string constBanquetingWedding = "36";
		public const string constAttractions = "37";
		public const string constTopup = "32";
		/// <summary>
		/// Shared static coordinates. OnPause reads 0 as no fix yet, so a coordinate that is
		/// exactly 0 also counts as unset.
		/// </summary>
		public static double _currentLatitude = 0; 
		public static double _currentLongitude = 0;

		//for capturing user params
		public static string userCountry = "";
		public static string userCity = "";
		public static string userPhoneMake = "";
		public static string userPhoneModel = "";
		public static string userPhoneName = "";
		public static string userPhoneAndroidVersion = "";
		public static string userLatitude = "";
		public static string userLongitude = "";
		public static string userAppVersion = "";
		public static string userUID ="";

		/// <summary>
		/// Each getter builds a new Color on every read. In the list, rows alternate mainBGColor
		/// between color10 and color11, and imgBGColor cycles color1 to color7 with one jump to
		/// color5 at Home &amp; Garden.
		/// </summary>
		Color color1   { get { return Color.Rgb(172, 209, 233);}}
		Color color2 { get { return Color.Rgb(232, 208, 169);} }
		Color color3 { get { return Color.Rgb(109, 146, 155);} }
		Color color4 { get { return Color.Rgb(195, 146, 155);} }
		Color color5 { get { return Color.Rgb(200, 207, 180);} }
		Color color6 { get { return Color.Rgb(255, 240, 170);} }
		Color color7 { get { return Color.Rgb(163, 174, 7);} }
		Color color8 { get { return Color.Rgb(195, 195, 224);} }
		Color color10 { get { return Color.Rgb(214, 214, 214);} }
		Color color11 { get { return Color.Rgb(255, 255, 255);} }
		/// <summary>
		/// Kept as a field so the SUBMIT delegate can cancel the Join us dialog or show it again.
		/// </summary>
		public AlertDialog dialog;
		public ImageView imgHeader;  
		/// <summary>
		/// Captured in OnCreate and used to turn dp into pixels as (int)(dp * density + 0.5f). For
		/// example, 50 dp at density 2.0 gives 100.5, which truncates to 100 px.
		/// </summary>
		float  displayDensity;
		int widthInPixels;  
		int heightInPixels; 

		protected override void OnResume()
		{
			base.OnResume();
			// Runs after base.OnResume, so the activity is already resumed when resumeService
			// runs.
			new resumeService (this).onResume ();
		}
		public override void OnBackPressed ()
		{
			// The base call handles the default back action before resumeService.onBack runs.
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}
		protected override void OnPause()
		{ 
			base.OnPause();
			// Stops locationService only once both coordinates are nonzero. Any exception from
			// StopService is swallowed, so resumeService.onPause below always runs.
			try{
				if(_currentLatitude != 0 && _currentLongitude != 0){
					this.StopService(new Intent(this, typeof(locationService)));
				}
			}catch{

			}
			new resumeService (this).onPause ();
		}
		protected override void OnStop(){
			base.OnStop ();
			new resumeService (this).onStop ();
		}
		protected override void OnCreate(Bundle bundle)
		{ 
			// SetContentView must come before any FindViewById call below, or the lookups for the
			// banner and list views would find nothing.
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.main);
			// Built only for its side effects on this activity; the instance is not kept.
			new actionBarHandler (this);

			// The width, height and density stored here drive every size computed later in this
			// method and in btnJoinUs_Click.
			DisplayMetrics dispMetrics = this.Resources.DisplayMetrics;
			widthInPixels = dispMetrics.WidthPixels;
			heightInPixels = dispMetrics.HeightPixels;
			displayDensity = this.Resources.DisplayMetrics.Density;
			new resumeService (this).onCreate ();           
			// The banner, push registration and update check all run only when this check passes.
			// The category list below is built either way.
			checkInternet ci = new checkInternet();
			bool bigAdBanner = false;
			if(ci.isInetPerfect(this, "connectivity")){
				WebView wvbanner = FindViewById<WebView>(Resource.Id.wvadbanner);
				// Default banner height of 50 dp. At density 1.5 this gives (int)75.5, which is 75
				// px.
				wvbanner.LayoutParameters.Height = (int) (50 * displayDensity + 0.5f);
				if (widthInPixels > 500)
				{
					// The zoomed case is a low-density but large-pixel screen. For example,
					// 800x1280 at density 1.0 sets the banner to a fixed 100 px and sets
					// bigAdBanner to true.
					if (displayDensity < 1.5 && (widthInPixels >= 700 && heightInPixels >= 950)){
						//zoomed 																	
						bigAdBanner = true;
						wvbanner.LayoutParameters.Height = 100;
					}
				}	

				// Initialize is called before Register, in that order.
				PushHandlerService.Initialize(this);
				PushHandlerService.Register(this);

				adBannerHandler ab = new adBannerHandler();
				// Passes the zoomed flag computed above so the banner handler knows which size was
				// chosen.
				ab.showmainAdBannerNew(this,  wvbanner, "mainbanner", bigAdBanner);  
				checkAppUpdates cu = new checkAppUpdates(this);
			}else{
				// Offline path: a message is shown, and the list is still built afterwards.
				new checkInternet().showMsgInternet(this);
			}
			
			// There are 35 rows, and their order is the display order. Each sectionID must match a
			// branch in lvCustomHome_ItemClick, or tapping that row does nothing.
			customHomeItemsList = new List<customHomeListItems>(){
				new customHomeListItems(){imgBGColor=color1, mainBGColor=color10, sectionImage="hicoEatingOut.png", sectionName="EATING OUT", sectionID=constEatingOut },				
				new customHomeListItems(){imgBGColor=color2, mainBGColor=color11, sectionImage="hicoShopping.png", sectionName="SHOPPING", sectionID=constShopping },
					 	
				new customHomeListItems(){imgBGColor=color3, mainBGColor=color10, sectionImage="hicoNightLife.png", sectionName="NIGHT LIFE", sectionID=constNightLife},
				new customHomeListItems(){imgBGColor=color4, mainBGColor=color11, sectionImage="hicoEvents.png", sectionName="EVENTS", sectionID=constEvents},
				 	
			    new customHomeListItems(){imgBGColor=color5, mainBGColor=color10, sectionImage="hicoDailyDeals.png", sectionName="DAILY DEALS", sectionID=constDailyDeals},
				new customHomeListItems(){imgBGColor=color6, mainBGColor=color11, sectionImage="hicoCinema.png", sectionName="CINEMA", sectionID=constCinema},
					 				
				 	new customHomeListItems(){imgBGColor=color7, mainBGColor=color10, sectionImage="hicoroyaloperahouse.png", sectionName="ROYAL OPERA HOUSE", sectionID=constOpera},
				 	 new customHomeListItems(){imgBGColor=color1,mainBGColor=color11, sectionImage="hicoSpaFitness.png", sectionName="SPA & FITNESS", sectionID=constSpaFitness},
					 		
				new customHomeListItems(){imgBGColor=color2, mainBGColor=color10, sectionImage="hicoelectronicsphones.png", sectionName="ELECTRONICS,PHONES", sectionID=constElectronics},
				new customHomeListItems(){imgBGColor=color3, mainBGColor=color11, sectionImage="hicoGiftsFlowers.png", sectionName="GIFTS & FLOWERS", sectionID=constGiftsFlowers},
				 	
				    new customHomeListItems(){imgBGColor=color4, mainBGColor=color10, sectionImage="hicoClassifieds.png", sectionName="CLASSIFIEDS", sectionID=constClassifieds},
				 	new customHomeListItems(){imgBGColor=color5, mainBGColor=color11, sectionImage="hicoAutomotives.png", sectionName="AUTOMOTIVES", sectionID=constAutomotives},
				 					
					new customHomeListItems(){imgBGColor=color6, mainBGColor=color10, sectionImage="hicoFuelPharmaciesAtm.png", sectionName="FUEL, PHARMACIES & ATM", sectionID=constFuelPharmaciesAtm},
					new customHomeListItems(){imgBGColor=color7, mainBGColor=color11, sectionImage="hicoRealEstate.png", sectionName="REAL ESTATE", sectionID=constRealEstate},
				 		
				    new customHomeListItems(){imgBGColor=color1, mainBGColor=color10, sectionImage="hicoHairBeauty.png", sectionName="HAIR & BEAUTY", sectionID=constHairBeauty},
				    new customHomeListItems(){imgBGColor=color2, mainBGColor=color11, sectionImage="hicoEducation.png", sectionName="EDUCATION", sectionID=constEducation},
				 					
					new customHomeListItems(){imgBGColor=color3, mainBGColor=color10, sectionImage="hicoPlacesToStay.png", sectionName="PLACES TO STAY", sectionID=constPlacesToStay},
				 	new customHomeListItems(){imgBGColor=color4, mainBGColor=color11, sectionImage="hicoMedicalServices.png", sectionName="MEDICAL SERVICES", sectionID=constMedicalServices},
				 					
					new customHomeListItems(){imgBGColor=color5, mainBGColor=color10, sectionImage="hicodigitalmedia.png", sectionName="DIGITAL MEDIA", sectionID=constDigitalMedia},
					new customHomeListItems(){imgBGColor=color6, mainBGColor=color11, sectionImage="hicoFamilyFun.png", sectionName="FAMILY FUN", sectionID=constFamilyFun},		
				
					new customHomeListItems(){imgBGColor=color7, mainBGColor=color10, sectionImage="hicoTravelTours.png", sectionName="TRAVEL & TOURS", sectionID=constTravelTours},
				 		
				    new customHomeListItems(){imgBGColor=color1, mainBGColor=color11, sectionImage="hicoBookYourFlight.png", sectionName="BOOK YOUR FLIGHT", sectionID=constBookYourFlight},
				    new customHomeListItems(){imgBGColor=color2, mainBGColor=color10, sectionImage="hicokidscorner.png", sectionName="KIDS CORNER", sectionID=constKidscorner},
				 					
					new customHomeListItems(){imgBGColor=color3, mainBGColor=color11, sectionImage="hicoarabicphrases.png", sectionName="ARABIC PHRASES", sectionID=constArabicphrases},
					new customHomeListItems(){imgBGColor=color4, mainBGColor=color10, sectionImage="hicoRentACar.png", sectionName="RENT A CAR", sectionID=constRentACar},
					  
					new customHomeListItems(){imgBGColor=color5, mainBGColor=color11, sectionImage="hicoSports.png", sectionName="SPORTS", sectionID=constSports},
					new customHomeListItems(){imgBGColor=color6, mainBGColor=color10, sectionImage="hicoFinancialLegal.png", sectionName="FINANCIAL & LEGAL", sectionID=constFinancialLegal},
				 	
				    new customHomeListItems(){imgBGColor=color7, mainBGColor=color11, sectionImage="hicoBanking.png", sectionName="BANKING", sectionID=constBanking},
				    new customHomeListItems(){imgBGColor=color1, mainBGColor=color10, sectionImage="hicoInsuranceServices.png", sectionName="INSURANCE SERVICES", sectionID=constInsuranceServices},
				 					
					new customHomeListItems(){imgBGColor=color2, mainBGColor=color11, sectionImage="hicoFurniture.png", sectionName="FURNITURE", sectionID=constFurniture},
				 	new customHomeListItems(){imgBGColor=color5, mainBGColor=color10, sectionImage="hicoHomeGarden.png", sectionName="HOME & GARDEN", sectionID=constHomeGarden},
				 					
					new customHomeListItems(){imgBGColor=color6, mainBGColor=color11, sectionImage="hicoBusinessServices.png", sectionName="BUSINESS SERVICES", sectionID=constBusinessServices},
				 	new customHomeListItems(){imgBGColor=color7, mainBGColor=color10, sectionImage="hicoLocalServices.png", sectionName="LOCAL & EMERGENCY NOS", sectionID=constLocalServices},
					new customHomeListItems(){imgBGColor=color1, mainBGColor=color11, sectionImage="hicoBanquetingWedding.png", sectionName="BANQUET & WEDDING", sectionID=constBanquetingWedding},	
					new customHomeListItems(){imgBGColor=color2, mainBGColor=color10, sectionImage="hicoAttractions.png", sectionName="ATTRACTIONS", sectionID=constAttractions},	

			};  

			// The adapter wraps this same list instance, so its indices match customHomeItemsList.
			customHomeAdapter = new customHomeListCell(this, customHomeItemsList);

			ListView lv = FindViewById<ListView>(Resource.Id.customHomeListView);
			// Any exception while building the header is swallowed, and the list is then shown
			// without it.
			try{
				var headerView = LayoutInflater.Inflate(Resource.Layout.listview_custom_header, null);

				imgHeader = headerView.FindViewById<ImageView>(Resource.Id.imgHeader);
				// The image is loaded from the URL given by splashActivity.fileServerURL.
				imgHeader.SetUrlDrawable(splashActivity.fileServerURL+"/images/apphomeicons/homeheader31.png");
				imgHeader.LayoutParameters.Width = widthInPixels; 
				// Default height is 149 dp. On screens wider than 500 px it becomes 302.72 dp when
				// zoomed and 181.33 dp otherwise. For example, 720 px wide at density 2.0 is not
				// zoomed and gives (int)363.16, which is 363 px.
				imgHeader.LayoutParameters.Height = (int) (149 * displayDensity + 0.5f);
				if (widthInPixels > 500)
				{
					if (displayDensity < 1.5 && (widthInPixels >= 700 && heightInPixels >= 950)){
						//zoomed 
						imgHeader.LayoutParameters.Height = (int) (302.72 * displayDensity + 0.5f);
					}else{
						imgHeader.LayoutParameters.Height = (int) (181.33 * displayDensity + 0.5f);
					}
				}
				// FitXy stretches the image to fill the computed box, ignoring its aspect ratio.
				imgHeader.SetScaleType(ImageView.ScaleType.FitXy);

				Console.WriteLine("/////////////width: " + imgHeader.LayoutParameters.Width.ToString()+ " height:" + imgHeader.LayoutParameters.Height.ToString());
				// The header takes list position 0, which is why the click handler subtracts one.
				// Adding header and footer views before the adapter is set matters on older
				// Android releases.
				lv.AddHeaderView(headerView);
			}catch{}

			var footerView = LayoutInflater.Inflate(Resource.Layout.listview_custom_footer, null);
			Button btnAbout = footerView.FindViewById<Button>(Resource.Id.btnAbout);
			Button btnJoinUs = footerView.FindViewById<Button>(Resource.Id.btnJoinUs);
			Button btnTerms = footerView.FindViewById<Button>(Resource.Id.btnTerms);
			Button btnPrivacyPolicy = footerView.FindViewById<Button>(Resource.Id.btnPrivacyPolicy);
			// Three buttons at width/4-20 plus one at width/4+60 add up to four quarters of the
			// width. For 720 px this is 160+160+160+240 = 720.
			btnAbout.LayoutParameters.Width = widthInPixels/4-20;
			btnJoinUs.LayoutParameters.Width = widthInPixels/4-20;
			btnTerms.LayoutParameters.Width = widthInPixels/4-20;
			btnPrivacyPolicy.LayoutParameters.Width = widthInPixels/4+60;
			
			btnAbout.Click += new EventHandler(btnAbout_Click);
			btnJoinUs.Click += new EventHandler(btnJoinUs_Click);
			btnTerms.Click += new EventHandler(btnTerms_Click);
			btnPrivacyPolicy.Click += new EventHandler(btnPrivacyPolicy_Click);

			// The footer comes after the last row, at position Count+1, and the click handler
			// rejects that position.
			lv.AddFooterView(footerView);

			lv.Adapter = customHomeAdapter;
			// ItemClick also fires for the header and footer rows, which is why the handler checks
			// the position first.
			lv.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(lvCustomHome_ItemClick);
		}
		/// <summary>
		/// Sets resumeService.backClass to this activity, then opens the privacy page in
		/// advtWebBrowser as a new task.
		/// </summary>
		void btnPrivacyPolicy_Click(object sender, EventArgs e){ 
			resumeService.backClass = this;
			Intent intentWeb = new Intent ();
			intentWeb.SetClass(this, typeof(advtWebBrowser));
			intentWeb.AddFlags(ActivityFlags.NewTask);
			intentWeb.PutExtra ("url", splashActivity.fileServerURL+"/companyDocuments/privacyPolicy.htm");
			this.StartActivity (intentWeb);
		}
		/// <summary>
		/// Opens the about activity with the disclaimer content type, the same way btnAbout_Click
		/// opens about us.
		/// </summary>
		void btnDisclaimer_Click(object sender, EventArgs e){ 
			resumeService.backClass = this;
			Intent intentAbtUs = new Intent ();
			intentAbtUs.SetClass(this, typeof(about));
			intentAbtUs.PutExtra ("passcontentType", "disclaimer");
			this.StartActivity (intentAbtUs);
		}
		/// <summary>
		/// Same flow as the privacy button, but it loads the terms document.
		/// </summary>
		void btnTerms_Click(object sender, EventArgs e)
		{ 
			resumeService.backClass = this;
			Intent intentWeb = new Intent ();
			intentWeb.SetClass(this, typeof(advtWebBrowser));
			intentWeb.AddFlags(ActivityFlags.NewTask);
			intentWeb.PutExtra ("url", splashActivity.fileServerURL+"/companyDocuments/termsAndConditions.htm");
			this.StartActivity (intentWeb);

		}
		/// <summary>
		/// Builds the Join us form dialog. Its SUBMIT delegate validates the fields and either
		/// sends the enquiry or reports what is missing.
		/// </summary>
		void btnJoinUs_Click(object sender, EventArgs e)
		{
			resumeService.backClass = this;
			AlertDialog.Builder dlgAlert  = new AlertDialog.Builder(this);
			View promptsView = new View(this) ;  
			promptsView = LayoutInflater.Inflate(Resource.Layout.request_business_school, null);  

			LinearLayout llPrompts = promptsView.FindViewById<LinearLayout>(Resource.Id.llPrompts);
			// Integer division runs first. For 720 px, 720/100 is 7, times 80 gives 560, not the
			// exact 576.
			llPrompts.LayoutParameters.Width = (int) (((widthInPixels/100)*80) + 0.5f);

			EditText txtFirstName = promptsView.FindViewById<EditText>(Resource.Id.txtFirstName);
			EditText txtLastName = promptsView.FindViewById<EditText>(Resource.Id.txtLastName);
			EditText txtPhone = promptsView.FindViewById<EditText>(Resource.Id.txtPhone);
			EditText txtEmail = promptsView.FindViewById<EditText>(Resource.Id.txtEmail);
			DatePicker txtDate = promptsView.FindViewById<DatePicker>(Resource.Id.datePicker1);
			Spinner ddlday = promptsView.FindViewById<Spinner>(Resource.Id.ddlday);
			EditText txtcomments = promptsView.FindViewById<EditText>(Resource.Id.txtcomments);
			Spinner dllTime = promptsView.FindViewById<Spinner>(Resource.Id.ddlTime);
			// There are 27 half-hour slots from 10:00 AM to 11:00 PM. The selected text is copied
			// into the email as it is.
			string[] ListTime = new string[]{"10:00 AM","10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM","01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM","09:30 PM","10:00 PM","10:30 PM","11:00 PM"};
			ArrayAdapter<string> adapterTime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ListTime);
			dllTime.Adapter = adapterTime;
			dllTime.Prompt = "Time";

			string[] listday = new string[]{"Sunday","Monday","Tuesday","Wednesday","Thursday","Friday","Saturday"};
			ArrayAdapter<string> adapterday = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, listday);
			ddlday.Adapter = adapterday;
			ddlday.Prompt = "Day";


			// The delegate captures these locals and resets them at the start of every submit, so
			// an earlier attempt cannot leave a flag set.
			bool validFirstName = false;
			bool validLastName = false;
			bool validPhone = false;
			bool validEmail = false;

			dlgAlert.SetPositiveButton ("SUBMIT", delegate(object sender1, DialogClickEventArgs de) {
				validFirstName = validLastName = validPhone = validEmail = false;
				// User-typed fields are HtmlEncoded before going into the HTML table. Spinner
				// selections come from the fixed arrays above and are inserted without encoding.
				string Message="<table cellpadding='0' cellspacing='5' border='0'>" +
					"<tr>" +
					"<td colspan='2' align='left'></td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Name:&nbsp;</td>" +
					"<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Company Name:&nbsp;</td>" +
					"<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtLastName.Text) + "</td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
					"<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
					"<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Time:&nbsp;</td>" +
					"<td align='left'>" + dllTime.SelectedItem + "</td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Day:&nbsp;</td>" +
					"<td align='left'>" + ddlday.SelectedItem + "</td>" +
					"</tr>" +
					"<tr>" +
					"<td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>" +
					"<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td>" +
					"</tr>" +
					"</table>";

				// Each failing check adds one CRLF-ended line, so the error alert lists every
				// problem at once.
				string missingContent = "";
				if(txtFirstName.Text.Length>0){
					validFirstName = true;
				}else{
					missingContent += "Name is required" + "\r\n";
				}	

				if(txtLastName.Text.Length>0){
					validLastName = true;
				}else{
					missingContent += "Company Name is required" + "\r\n";
				}
				if(txtPhone.Text.Length>0){
					validPhone = true;
				}else{
					missingContent += "Phone is required" + "\r\n";
				}
				if(txtEmail.Text.Length>0){
					var isEmail = new System.Text.RegularExpressions.Regex (@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
					if(!isEmail.Match (txtEmail.Text).Success){
						validEmail = false;
						missingContent += "Invalid Email Address" + "\r\n";
					}else{
						validEmail = true;
					}
				}else{
					missingContent += "Email is required" + "\r\n";
				}

				// Only when all four fields are valid are two emails built, each with the same
				// subject and HTML body but a different recipient. The form dialog is then
				// cancelled.
				if(validFirstName && validLastName && validPhone && validEmail){
					new emailAsyncClass(this, "enquiries@mail.example", "Enquiry from "+ txtFirstName.Text + " "+ txtLastName.Text, Message, "Sent!",  "Sending..", "", "", "", "", "", "");
					new emailAsyncClass(this, "sales@mail.example", "Enquiry from "+ txtFirstName.Text + " "+ txtLastName.Text, Message, "Sent!",  "Sending..", "", "", "", "", "", "");	
					dialog.Cancel();
				}else{
					// The positive button has already dismissed the form, so it is shown again
					// with the typed values kept, and the error alert opens alongside it.
					new AlertDialog.Builder (this).SetPositiveButton ("OK", delegate(object sender2, DialogClickEventArgs ea) {}).SetMessage(missingContent + "\r\nUnable to send.").Show ();
					dialog.Show();
				}
			}); 
			// CANCEL has no action of its own; the dialog just closes.
			dlgAlert.SetNegativeButton ("CANCEL", delegate(object sender2, DialogClickEventArgs ea) { 
			});

			dlgAlert.SetTitle ("Join us");  
			dlgAlert.SetView(promptsView);  
			// The dialog is stored in the field before Show so that the SUBMIT delegate above can
			// reach it.
			dialog = dlgAlert.Create();
			dialog.Show();
		}
		/// <summary>
		/// Sets resumeService.backClass, then opens the about activity with the about us content
		/// type.
		/// </summary>
		void btnAbout_Click(object sender, EventArgs e)
		{ 
			resumeService.backClass = this;
			Intent intentAbtUs = new Intent ();
			intentAbtUs.SetClass(this, typeof(about));
			intentAbtUs.PutExtra ("passcontentType", "aboutus");
			this.StartActivity (intentAbtUs);
		}
		void lvCustomHome_ItemClick(object sender, AdapterView.ItemClickEventArgs e) { 
			// Position 0 is the header and Count+1 is the footer, so both are ignored. Position 1
			// maps to list index 0, which is Eating Out.
			if (e.Position < 1 || e.Position > customHomeItemsList.Count)
				return;
			var item = customHomeAdapter.GetItemAtPosition(e.Position-1);

			// Most sections open commonHome with a sectionType extra naming the section. The
			// others start their own activity, and only some of those branches set
			// resumeService.backClass first.
			if (item.sectionID == constEatingOut){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Eating Out");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constShopping){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Shopping");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constNightLife){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Night Life");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constEvents){
				// These sections launch their own activity by type, with no extras.
				resumeService.backClass = this;
				StartActivity (typeof(whattodo));
			}else if(item.sectionID == constDailyDeals){
				resumeService.backClass = this;
				StartActivity (typeof(Dealshome));
			}else if(item.sectionID == constCinema){
				resumeService.backClass = this;
				StartActivity (typeof(newCinemasHome));
			}else if(item.sectionID == constOpera){
				resumeService.backClass = this;
				StartActivity (typeof(royalOperaHouse));
			}else if(item.sectionID == constSpaFitness){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Spa and Fitness");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constElectronics){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Electronics");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constGiftsFlowers){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Gifts");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constClassifieds){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Classifieds");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constAutomotives){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Automotives");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constFuelPharmaciesAtm){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "quicklinks");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constRealEstate){
				resumeService.backClass = this;
				// Resets the shared paging counters and the static area and alpha filters so the
				// real estate list starts from scratch.
				listCount.startCount = 0;
				listCount.endCount = 0;
				realEstateHome.area="";
				realEstateHome.alpha="";
				StartActivity (typeof(realEstateHome));
			}else if(item.sectionID == constHairBeauty){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Hair and Beauty");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constEducation){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Education");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constPlacesToStay){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "PTS");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constMedicalServices){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Medical Services");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constDigitalMedia){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Digital Media");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constFamilyFun){
				resumeService.backClass = this;
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonlist));
				intentzone.PutExtra ("passcontentType", "Family Fun");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constTravelTours){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Travel Tours");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constBookYourFlight){
				resumeService.backClass = this;
				// Clears the static area and alpha filters before the flight list starts.
				boyoflightList.area="";
				boyoflightList.alpha="";
				StartActivity (typeof(boyoflightList));
			}else if(item.sectionID == constKidscorner){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Kids Corner");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constArabicphrases){
				resumeService.backClass = this;
				// Opens the phrases list by type after setting resumeService.backClass.
				StartActivity (typeof(UsefulArabicList));
			}else if(item.sectionID == constRentACar){
				resumeService.backClass = this;
				Intent intentzone = new Intent ();
				// Clears the static filters; the activity is then started by type.
				rentacarHome.area="";
				rentacarHome.alpha="";
				StartActivity (typeof(rentacarHome));
			}else if(item.sectionID == constSports){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Sports");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constFinancialLegal){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Financial Services");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constBanking){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Banking");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constInsuranceServices){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Insurance Services");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constFurniture){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Furniture");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constTopup){
				// Opens paymentBrowser as a new task with a fixed URL extra. No row in the list
				// carries this ID.
				Intent intentWeb = new Intent ();
				intentWeb.SetClass(this, typeof(paymentBrowser));
				intentWeb.AddFlags(ActivityFlags.NewTask);
				intentWeb.PutExtra ("url", "http://webkiosk.lanmenix.example/evoucher/?clearses=true&redirectPage=select-operator.aspx");
				this.StartActivity (intentWeb);
			}else if(item.sectionID == constHomeGarden){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Home and Garden");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constBusinessServices){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Business Services");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constLocalServices){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Important Numbers");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constBanquetingWedding){
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(commonHome));
				intentzone.PutExtra ("sectionType", "Banqueting");
				this.StartActivity (intentzone);
			}else if(item.sectionID == constAttractions){
				// Resets the shared paging counters and passes empty search filters, so the
				// attractions list starts unfiltered from the first page.
				listCount.startCount = 0;
				listCount.endCount = 0;
				Intent intentzone = new Intent ();
				intentzone.SetClass(this, typeof(artAndCulture));
				intentzone.AddFlags(ActivityFlags.NewTask);
				intentzone.PutExtra ("passcontentType", "Attractions");
				intentzone.PutExtra ("Heading", "Attractions");
				intentzone.PutExtra ("searchAlpha", "");
				intentzone.PutExtra ("searchArea", "");
				this.StartActivity (intentzone);
			}
		}
	}  
}
