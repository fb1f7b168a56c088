/*
 * Shows one movie picked by the ID passed in the intent and then, for now-showing movies, lists
 * the cinemas and screen times for it. OnCreate looks up the movie in one of the shared lists on
 * newCinemasHome and formats its fields. If connectivity is available, displayMovieDetails fills
 * the layout and removes sections whose data is empty. For now-showing movies it then chains two
 * async API calls (cinemas, then screens) into static lists, and displayShowTimes renders them.
 * The progress dialog opened in OnCreate is dismissed at the end of whichever path finishes, or
 * when a call fails.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using UrlImageViewHelper;
using Android.Graphics;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Net.Http;
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;
using Android.Net;
using Android.Webkit;
using Android.Content;
using Android.Util;

namespace lorveNix
{
	//Displays the details, trailer and cinema show times of the selected movie
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class newMovieView : Activity
	{		
		/// <summary>
		/// Matched against movieid.ToString() using exact text, and sent to both APIs with each
		/// single quote doubled.
		/// </summary>
		private string movieID;
		/// <summary>
		/// Parsed from a string extra with Convert.ToBoolean, so a missing extra gives false and
		/// any text other than "True" or "False" throws.
		/// </summary>
		private bool isComingSoon;

		private ProgressDialog _progDialog; 
		private checkInternet ci;

		/// <summary>
		/// Both lists are static and replaced with new instances on each fetch, so another instance
		/// of this screen fetching at the same time would overwrite them.
		/// </summary>
		public static List<availableCinemas> availCinemasList;
		public static List<availableCinemaScreens> availCinemaScreensList; 
		private availableMovies am;
		/// <summary>
		/// Stays null unless loadTrailer runs, which is why OnPause checks it.
		/// </summary>
		private WebView wvTrailer;

		private string movieName;
		private string movieGenre;
		private string movieLanguage;
		private string movieRating;
		private string movieMinutes;
		private string movieDirectorTitle;
		private string movieDirector;
		private string movieCastTitle;
		private string movieCast;
		private string moviePlot;
		private string movieTrailerYID;
		private string movieImageURL;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Prepares the Azure Mobile Services client before the later InvokeApiAsync calls use
			// splashActivity.MobileService.
			CurrentPlatform.Init();

			movieID = Intent.GetStringExtra ("movieID");
			isComingSoon = Convert.ToBoolean(Intent.GetStringExtra ("isComingSoon"));
			if (isComingSoon) 
			{
				// ToList()[0] throws if no movie has this ID, and takes the first match if several
				// do.
				am = newCinemasHome.comingSoonMoviesList.Where (x => x.movieid.ToString() == movieID).ToList ()[0];
				Title = "Coming Soon";
			} 
			else 
			{
				am = newCinemasHome.nowShowingMoviesList.Where (x => x.movieid.ToString() == movieID).ToList ()[0];
				Title = "Now Showing";
			}

			movieImageURL = am.posterimageurl;
			// Only an exact empty string selects the fallback logo.
			if (movieImageURL == "")
			{
				movieImageURL = splashActivity.fileServerURL + "/images/privivo_logo.png";
			}
			else
			{
				//Encodes the URL formatting
				movieImageURL = movieImageURL.Replace(" ","%20");				
				// Only spaces are encoded, e.g. "Big Film.jpg" becomes fileServerURL +
				// "/images/cinemas/Big%20Film.jpg".
				movieImageURL = splashActivity.fileServerURL + "/images/cinemas/" + movieImageURL;
			}

			movieName = am.moviename;
			movieGenre = am.genre;
			// Parentheses are added only to present values, e.g. "English" becomes "(English)" and
			// minutes "120" becomes "(120 Mins)".
			movieLanguage = am.language;if (!string.IsNullOrEmpty(movieLanguage)) {movieLanguage = "(" + movieLanguage + ")";}
			movieRating = am.rating; if (!string.IsNullOrEmpty(movieRating)) {movieRating = "(" + movieRating + ")";}
			movieMinutes = am.minutes;if (!string.IsNullOrEmpty(movieMinutes)) {movieMinutes = "(" + movieMinutes + " Mins)";}
			movieDirectorTitle = "Director :";
			// A missing director or cast blanks its matching title field.
			movieDirector = am.director;if (string.IsNullOrEmpty(movieDirector)) {movieDirectorTitle = "";}
			movieCastTitle = "Cast :";
			movieCast = am.cast;if (string.IsNullOrEmpty(movieCast)) {movieCastTitle = "";}			
			moviePlot = am.plot;
			movieTrailerYID = am.youtubevideoid;

			//Initiates the Action Bar 
			new actionBarHandler (this);			
			SetContentView (Resource.Layout.newMovieView);
			// Shown before the connectivity check, so every later path (offline, coming soon, API
			// failure, show times rendered) must dismiss it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			//Starts the "yes" backpressed check
			new resumeService(this).onCreate ();

			//Initiates the connectivity class
			ci = new checkInternet();	
			//Checks the connectivity availability
			if (ci.isInetPerfect (this, "connectivity"))
			{	
				//Shows the movie details
				displayMovieDetails();			
			}
			else 
			{			
				// When offline, no details are drawn and no API calls are made.
				_progDialog.Dismiss ();
				//Shows connectivity message
				ci.showMsgInternet (this);
			}			
		}		

		/// <summary>
		/// Reads the fields prepared in OnCreate and decides how the dialog gets dismissed:
		/// directly for coming-soon movies, or after the two chained API calls.
		/// </summary>
		private void displayMovieDetails()
		{
			LinearLayout genSection = FindViewById<LinearLayout>(Resource.Id.genSection);
			LinearLayout ratingSection = FindViewById<LinearLayout>(Resource.Id.ratingSection);
			LinearLayout genreSection = FindViewById<LinearLayout>(Resource.Id.genreSection);
			LinearLayout lanSection = FindViewById<LinearLayout>(Resource.Id.lanSection);
		 	LinearLayout dirSection = FindViewById<LinearLayout>(Resource.Id.dirSection);
			LinearLayout castSection = FindViewById<LinearLayout>(Resource.Id.castSection);
			LinearLayout trailerSection = FindViewById<LinearLayout>(Resource.Id.trailerSection);
			LinearLayout cinemasSection = FindViewById<LinearLayout>(Resource.Id.cinemasSection);
			ImageView imgMovie = FindViewById<ImageView> (Resource.Id.imgMovie);
			imgMovie.SetUrlDrawable(movieImageURL);

			TextView txtMovieName = FindViewById<TextView> (Resource.Id.txtMovieName);
			if (string.IsNullOrEmpty (movieName)) 
			{
				// An empty name removes ratingSection from genSection; the name TextView itself is
				// left as it is.
				genSection.RemoveView (ratingSection);
			} 
			else 
			{
				txtMovieName.SetText (movieName, TextView.BufferType.Normal);
			}

			TextView txtMovieGenre = FindViewById<TextView> (Resource.Id.txtMovieGenre);
			if (string.IsNullOrEmpty (movieGenre)) 
			{
				genSection.RemoveView (genreSection);
			} 
			else 
			{
				txtMovieGenre.SetText (movieGenre, TextView.BufferType.Normal);
			}

			TextView txtMovieLanguage = FindViewById<TextView> (Resource.Id.txtMovieLanguage);
			// The combined line is removed only when all three parts are empty. Otherwise they are
			// joined with spaces, e.g. "(English)  (120 Mins)" with a double space when the rating
			// is empty.
			if (string.IsNullOrEmpty (movieLanguage) && string.IsNullOrEmpty(movieRating) && string.IsNullOrEmpty(movieMinutes)) 
			{
				genSection.RemoveView (lanSection);
			} 
			else 
			{
				txtMovieLanguage.SetText (movieLanguage + " " + movieRating + " " + movieMinutes, TextView.BufferType.Normal);
			}

			TextView txtMovieDir = FindViewById<TextView> (Resource.Id.txtMovieDir);
			if (string.IsNullOrEmpty (movieDirector)) 
			{
				genSection.RemoveView (dirSection);	
			} 
			else 
			{
				txtMovieDir.SetText (movieDirector, TextView.BufferType.Normal);
			}

			TextView txtMovieCast = FindViewById<TextView> (Resource.Id.txtMovieCast);
			if (string.IsNullOrEmpty (movieCast)) 
			{
				genSection.RemoveView (castSection);
			} 
			else 
			{
				txtMovieCast.SetText (movieCast, TextView.BufferType.Normal);
			}

			TextView txtMoviePlot = FindViewById<TextView> (Resource.Id.txtMoviePlot);
			// The plot is always set, even when it is null or empty.
			txtMoviePlot.SetText (moviePlot, TextView.BufferType.Normal);

			if (string.IsNullOrEmpty (movieTrailerYID)) 
			{
				// With no video ID, the trailer section is removed and loadTrailer never runs, so
				// wvTrailer stays null.
				cinemasSection.RemoveView (trailerSection);
			} 
			else 
			{
				loadTrailer();
			}

			Button btnShare = FindViewById<Button> (Resource.Id.btnShare);
			// Each tap inflates a fresh popup and shareController and attaches new handlers to
			// that popup's buttons.
			btnShare.Click += delegate 
			{
				AlertDialog.Builder popupBuilder = new AlertDialog.Builder (this);
				View popupView = new View (this);						
				popupView = LayoutInflater.Inflate(Resource.Layout.shareMovie, null);
				LinearLayout shareSection = popupView.FindViewById<LinearLayout>(Resource.Id.shareSection);
				Button btn_fb = popupView.FindViewById<Button> (Resource.Id.btn_fb);
				Button btn_tweet = popupView.FindViewById<Button> (Resource.Id.btn_tweet);
				Button btn_email = popupView.FindViewById<Button> (Resource.Id.btn_email);
				Button btn_whatsapp = popupView.FindViewById<Button> (Resource.Id.btn_whatsapp);
				// The email share gets the poster ImageView already shown on screen, not a new
				// download.
				ImageView imgCheckout = imgMovie;
				string nameCheckout = movieName;
				shareController sc = new shareController();

				btn_fb.Click += delegate
				{
					// The Facebook and Twitter buttons only show a "Coming Soon" message.
					ci.showMsg (this, "Coming Soon");
				};

				btn_tweet.Click += delegate
				{
					ci.showMsg (this, "Coming Soon");
				};

				btn_email.Click += delegate
				{
					sc.shareinEmail(this, nameCheckout, imgCheckout);
				};
				btn_whatsapp.Click += delegate
				{
					sc.shareinWhatssApp(this, nameCheckout);
				};			

				popupBuilder.SetView (popupView);
				popupBuilder.Show ();
			};
			
			if(isComingSoon)
			{
				//Means the movie is coming soon and there are no ticket booking methods.
				completeSection();
			}
			else
			{
				//Gets the cinemas for available screens
				getAvailableCinemas();
			}
		}		

		private void loadTrailer()
		{
			// Sizes the WebView from screen density and pixel size, then enables JavaScript so the
			// embed page can play.
			wvTrailer = FindViewById<WebView> (Resource.Id.wvTrailer);
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = this.Resources.DisplayMetrics.Density;
			// Always overwritten by the if/else below.
			wvTrailer.LayoutParameters.Height 
				= (int)(90 * density + 0.5f); 

			//Mentions the height based on the size of the device
			if ((density < 1.5) && (width >= 700 && height >= 950)) 
			{
				// Low-density large screens get 300 dp. For example, density 1.0 at 800x1280 gives
				// (int)(300*1.0+0.5) = 300 px; the +0.5 rounds to the nearest pixel before
				// truncation.
				wvTrailer.LayoutParameters.Height 
					= (int)(300 * density + 0.5f); 
			}
			else
			{
				// Every other screen gets 200 dp, e.g. density 2.0 gives (int)(200*2.0+0.5) = 400
				// px.
				wvTrailer.LayoutParameters.Height 
					= (int)(200 * density + 0.5f); 
			}

			wvTrailer.Settings.JavaScriptEnabled = true;
			wvTrailer.Settings.SetSupportZoom(true);
			wvTrailer.Settings.LoadWithOverviewMode = true;
			wvTrailer.Settings.UseWideViewPort = false;

			// The video ID is appended to the embed path.
			wvTrailer.LoadUrl("http://www.youtube.com/embed/" + movieTrailerYID);
			wvTrailer.SetWebViewClient (new webViewClient(this));
		}

		private void completeSection()
		{
			_progDialog.Dismiss ();
		}

		/// <summary>
		/// Being async void, only the API call is guarded. On failure the dialog is dismissed, the
		/// connectivity message is shown and the screens call is skipped.
		/// </summary>
		private async void getAvailableCinemas()
		{
			availCinemasList = new List<availableCinemas>(); 
			// Sends the current coordinates stored on main, so the server can order or filter the
			// cinemas by location. An ID like "O'Neil" is sent as "O''Neil".
			var parameters = new Dictionary<string, string> {
				{ "curlat", main._currentLatitude.ToString() },
				{ "curlong", main._currentLongitude.ToString() },
				{"movieid", movieID.Replace("'","''")}
			};
			IEnumerable<availableCinemas> data;
			try { data = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableCinemas>> ("availablecinemasapi", System.Net.Http.HttpMethod.Post, parameters); }
			catch (Exception) { _progDialog.Dismiss (); ci.showMsgInternet (this); return; }
			foreach (availableCinemas g in data)
			{				
				availCinemasList.Add (g);
			}

			//Gets the cinemas for available screens
			getAvailableCinemaScreens();
			// Screens are requested only after the cinema list is filled, so displayShowTimes sees
			// both lists complete.
			return;		
		}

		//Gets the Cinema Screens only for the selected movie
		private async void getAvailableCinemaScreens()
		{
			availCinemaScreensList = new List<availableCinemaScreens>();
			var parameters = new Dictionary<string, string> {
				{"movieid", movieID.Replace("'","''")}
			};
			IEnumerable<availableCinemaScreens> data;
			// A failure here leaves the cinema list filled but renders nothing.
			try { data = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableCinemaScreens>> ("availablecinemascreensapi", System.Net.Http.HttpMethod.Post, parameters); }
			catch (Exception) { _progDialog.Dismiss (); ci.showMsgInternet (this); return; }
			foreach (availableCinemaScreens g in data)
			{				
				availCinemaScreensList.Add (g);
			}	

			displayShowTimes ();
			return;
		}

		/// <summary>
		/// Builds one inflated block per cinema, in server order, and nests that cinema's screen
		/// rows inside it.
		/// </summary>
		private void displayShowTimes()
		{	
			LinearLayout cinemasSection = FindViewById<LinearLayout>(Resource.Id.cinemasSection);	

			foreach (availableCinemas ac in availCinemasList)
			{
				View popupView = LayoutInflater.Inflate(Resource.Layout.cinemaSections, null);

				TextView txtCinemaName = popupView.FindViewById<TextView> (Resource.Id.txtCinemaName);	
				txtCinemaName.SetText (ac.cinemaname + " - " + ac.area, TextView.BufferType.Normal);	

				TextView txtDistance = popupView.FindViewById<TextView> (Resource.Id.txtDistance);

				// Built from the cinema's coordinates; used both for the distance text and for the
				// map availability check on tap.
				calculateDistance cd = new calculateDistance (ac.loclat, ac.loclong);

				txtDistance.SetText (cd.strDistance(), TextView.BufferType.Normal);	

				ImageView imgLoc = popupView.FindViewById<ImageView> (Resource.Id.imgLoc);	
				imgLoc.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaDirectionsIcon.png");
				// The map activity reads its target from static fields on mapView, so they must be
				// set before StartActivity.
				imgLoc.Click += (o, e) => 
				{
					//Checks the map availability
					if (!cd.availMap()) 
					{
						new AlertDialog.Builder (this).SetPositiveButton ("OK", (s, a) => 
						{ 
							return; 
						}).SetMessage ("Sorry! Map currently not available.").Show ();
					} 
					else 
					{
						//Launches the map
						resumeService.backClass = this;

						mapView.nlati = ac.loclat;
						mapView.nlongi = ac.loclong;
						mapView.mapName = ac.cinemaname;

						StartActivity (typeof(mapView));
					}
				};

				LinearLayout cinemaScreensSection = popupView.FindViewById<LinearLayout>(Resource.Id.cinemaScreensSection);		

				//Display screens in each cinemas display
				int rowCnt = 1;
				// Screens are matched to the cinema by cinemaid. A cinema with no screens still
				// gets its block, with an empty screens section.
				foreach (availableCinemaScreens ss in availCinemaScreensList.Where (x => x.cinemaid == ac.cinemaid).ToList ())
				{
					try
					{
						View popupViewScreens = LayoutInflater.Inflate(Resource.Layout.cinemaSectionsScreens, null);
						LinearLayout ssrow = popupViewScreens.FindViewById<LinearLayout>(Resource.Id.ssrow);

						// rowCnt starts at 1, so the first row is grey (214) and the second white.
						if (rowCnt % 2 == 0) 
						{
							ssrow.SetBackgroundColor (Color.Rgb (255, 255, 255));
						}
					else
					{
						ssrow.SetBackgroundColor (Color.Rgb (214, 214, 214));
					}

						TextView txtShowTimings = popupViewScreens.FindViewById<TextView> (Resource.Id.txtShowTimings);	
						// Commas become separators, e.g. showtimings "10:00,13:30" on "Screen 1"
						// shows "Screen 1 : 10:00 | 13:30".
						txtShowTimings.SetText (ss.screenname + " : " + ss.showtimings.Replace (",", " | "), TextView.BufferType.Normal);	

						cinemaScreensSection.AddView (popupViewScreens);
					}
					catch (Exception e)
					{
						// A failing row is logged and skipped, and the rest still render.
						System.Console.WriteLine ("////ERROR: " + e.ToString());
					}

					// Incremented even after a failed row, so colours alternate by position, not
					// by rows shown.
					rowCnt = rowCnt + 1;
				}

				cinemasSection.AddView (popupView);
			}

			// Dismissed only after every cinema block is added.
			_progDialog.Dismiss ();
		}

		//Starts the "activity in the background" handling process
		protected override void OnResume()
		{
			base.OnResume ();
			new resumeService(this).onResume ();
		}

		//Starts the "activity went to the background" handling process
		protected override void OnPause()
		{
			base.OnPause ();
			// Null when there is no trailer or the device was offline at creation.
			if (wvTrailer != null)
			{
				wvTrailer.OnPause ();
			}
			new resumeService(this).onPause ();
		}

		//Prohibits spinning process to be continued
		protected override void OnStop()
		{
			base.OnStop ();
			new resumeService(this).onStop ();
		}		

		//On backpress starts the previous activity
		public override void OnBackPressed()
		{			
			// After the default back handling, newCinemasHome is started with ClearTop, so an
			// existing instance is brought forward and any activities above it are closed.
			base.OnBackPressed ();
			new resumeService(this).onBack ();

			Intent intent = new Intent ();
			intent.SetClass (this, typeof(newCinemasHome));
			intent.AddFlags (ActivityFlags.ClearTop);
			intent.AddFlags (ActivityFlags.NewTask);
			StartActivity (intent);
		}
	}

	//Gets the list of available cinemas
	[DataContract(Name = "availablecinemasapi")]
	public class availableCinemas
	{
		/// <summary>
		/// DataMember names map the JSON fields returned by the cinemas API onto these properties;
		/// loclat and loclong feed calculateDistance and mapView.
		/// </summary>
		[DataMember(Name = "cinemaid")]
		public int cinemaid { get; set; }	
		[DataMember(Name = "cinemaname")]
		public string cinemaname { get; set; }
		[DataMember(Name = "contacttelno1")]
		public string contacttelno1 { get; set; }
		[DataMember(Name = "location")]
		public string location { get; set; }
		[DataMember(Name = "area")]
		public string area { get; set; }
		[DataMember(Name = "cinemalogourl")]
		public string cinemalogourl { get; set; }
		[DataMember(Name = "loclat")]
		public double loclat { get; set; }
		[DataMember(Name = "loclong")]
		public double loclong { get; set; }
		[DataMember(Name = "rno")]
		public int rno { get; set; }
	}

	//Gets the list of available cinema screens
	[DataContract(Name = "availablecinemascreensapi")]
	public class availableCinemaScreens
	{
		/// <summary>
		/// cinemaid links each screen to an availableCinemas entry in displayShowTimes; showtimings
		/// is a comma-separated string.
		/// </summary>
		[DataMember(Name = "cinemaid")]
		public int cinemaid { get; set; }
		[DataMember(Name = "showtimings")]
		public string showtimings { get; set; }
		[DataMember(Name = "bookingurl")]
		public string bookingurl { get; set; }
		[DataMember(Name = "screenname")]
		public string screenname { get; set; }
	}
}
