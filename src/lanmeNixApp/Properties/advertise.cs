/*
 * Shows a terms-of-use screen and a contact form for enquiries. OnCreate initialises the mobile
 * service client, sets the action bar and layout, reads a content type from the intent, and shows
 * a progress dialog while it checks connectivity. When the device is online, it fills fifteen text
 * views with the terms only if the content type is "advert", shrinks the ads button on narrow
 * screens, and wires that button to a contact dialog. The dialog's SUBMIT handler validates the
 * fields and sends the enquiry through two emailAsyncClass instances. When offline, a connectivity
 * message is shown instead, and each lifecycle callback forwards its event to a new resumeService.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Content.PM;

using System;
using System.Text.RegularExpressions;
using System.IO;
using Android.Views;
using Android.Widget;
using Android.OS;

using Microsoft.WindowsAzure.MobileServices;

namespace lorveNix
{
	[Activity (Label = "Terms of Use", ScreenOrientation = ScreenOrientation.Portrait)]
	public class advertise : Activity
	{
		/// <summary>
		/// Shown near the start of OnCreate and dismissed in both branches of the connectivity
		/// check.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Comes from the "passcontentType" intent extra. Only the exact value "advert" fills in
		/// the terms text; a missing extra reads as null and fails that comparison.
		/// </summary>
		public String conType;
		/// <summary>
		/// Holds the most recently built contact dialog so the SUBMIT delegate can cancel or
		/// re-show it; each tap of the ads button replaces it.
		/// </summary>
		public AlertDialog dialog;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Initialises the Azure Mobile Services platform support before the rest of setup
			// runs.
			CurrentPlatform.Init ();


			new actionBarHandler (this);
			SetContentView (Resource.Layout.aboutLanmeNix);

			conType = Intent.GetStringExtra ("passcontentType");

			// Indeterminate spinner that stays up while the connectivity check and view setup run.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			resumeService r = new resumeService (this);
			r.onCreate ();
			checkInternet inetCheck = new checkInternet ();
			// Everything inside this branch, including the button's click handler, is set up only
			// when the check passes.
			if (inetCheck.isInetPerfect (this, "connectivity"))
			{

			// An ordinal string comparison; any other value leaves the layout's own text in the
			// fifteen views.
			if(conType=="advert")
	
			{
				TextView txt1=(TextView)FindViewById(Resource.Id.txtTerms1);
				TextView txt2=(TextView)FindViewById(Resource.Id.txtTerms2);
				TextView txt3=(TextView)FindViewById(Resource.Id.txtTerms3);
				TextView txt4=(TextView)FindViewById(Resource.Id.txtTerms4);
				TextView txt5=(TextView)FindViewById(Resource.Id.txtTerms5);
				TextView txt6=(TextView)FindViewById(Resource.Id.txtTerms6);
				TextView txt7=(TextView)FindViewById(Resource.Id.txtTerms7);
				TextView txt8=(TextView)FindViewById(Resource.Id.txtTerms8);
				TextView txt9=(TextView)FindViewById(Resource.Id.txtTerms9);
				TextView txt10=(TextView)FindViewById(Resource.Id.txtTerms10);
				TextView txt11=(TextView)FindViewById(Resource.Id.txtTerms11);
				TextView txt12=(TextView)FindViewById(Resource.Id.txtTerms12);
				TextView txt13=(TextView)FindViewById(Resource.Id.txtTerms13);
				TextView txt14=(TextView)FindViewById(Resource.Id.txtTerms14);
				TextView txt15=(TextView)FindViewById(Resource.Id.txtTerms15);

				txt1.Text="\nTHESE TERMS AND CONDITIONS (\"Terms\") govern your use of LanmeNix.com and all associated products (the \"App\"). If you do not agree to these Terms, please cease use of the App immediately.\n\n" +
						"LanmeNix(the \"App\"), is owned and managed by Telneza Holdings Limited (\"Telneza Holdings\") BVI Company Number 1392316 is incorporated in the British Virgin Islands as a BVI British Company." +
						"\n\nBy using or visiting the App, you expressly agree to be bound by these Terms and to follow these Terms and all applicable laws and regulations governing the App. LanmeNix.com (\"LanmeNix\") reserves the right to change these Terms at any time, effective immediately upon posting on the App.";
				txt1.SetTypeface (null, TypefaceStyle.Normal);

				// Passing null as the typeface keeps the default family and changes only the
				// style: headings are bold and body paragraphs normal.
				txt2.Text="Accuracy of Information";
				txt2.SetTypeface (null, TypefaceStyle.Bold);
				txt3.Text="LanmeNix (\"we\") do our best to ensure all information on the App is accurate. If you find any inaccurate information on the App let us know and we will correct it, where we agree, as soon as practicable.You should independently verify any information before relying upon it. We make no representations that information is accurate and up to date or complete and accept no liability for any loss or damage caused by inaccurate information. This App gives a large amount of data and there will inevitably be errors in it, particularly because dates and times of events change and cancellations occur.";
				txt3.SetTypeface (null, TypefaceStyle.Normal);
				txt4.Text="Permitted Use";
				txt4.SetTypeface (null, TypefaceStyle.Bold);
				txt5.Text="You agree that you are only authorized to visit, view, and retain a copy of pages of this App for your own personal use, and that you shall not duplicate, download, publish, modify, or otherwise distribute the material on this App for any commercial use, or for any purpose other than as described in these Terms. By using this App, you represent and warrant that you have the right, authority, and capacity to enter into this Agreement and to abide by all the Terms and Conditions of this Agreement. ";
				txt5.SetTypeface (null, TypefaceStyle.Normal);
				txt6.Text="Links and Search Results";
				txt6.SetTypeface (null, TypefaceStyle.Bold);
				txt7.Text="The App may automatically produce search results that reference or link to third-party sites throughout the World Wide Web. LanmeNix has no control over these sites or the content within them. LanmeNix cannot guarantee, represent, or warrant that the content contained in these sites is accurate, legal, and/or inoffensive. LanmeNix does not endorse the content of any third-party site, nor do we warrant that it will not contain viruses or otherwise impact your computer. By using the App to search for or link to another site, you agree and understand that you may not make any claim against LanmeNix for any damages or losses, whatsoever, resulting from your use of the App to obtain search results or to link to another site. ";
				txt7.SetTypeface (null, TypefaceStyle.Normal);
				txt8.Text="Offline Conduct";
				txt8.SetTypeface (null, TypefaceStyle.Bold);
				txt9.Text="Although LanmeNix cannot monitor the conduct of its users off the App, it is a violation of these rules to use any information obtained from this App in order to harass, abuse, or harm another person, or in order to contact, advertise to, solicit, or sell to any user without his/her prior explicit consent.";
				txt9.SetTypeface (null, TypefaceStyle.Normal);
				txt10.Text="Access and Interference";
				txt10.SetTypeface (null, TypefaceStyle.Bold);
				txt11.Text="You agree that you will not use any robot, spider, other automatic device, or manual process to monitor or copy our Web pages or the content contained thereon or for any other unauthorized purpose without our prior expressed written permission. You agree that you will not use any device, software, "+
						"or routine to interfere or attempt to interfere with the proper working of the App. You agree that you will not copy, reproduce, alter, modify, create derivative works from, or publicly display any content (except for your own personal, non-commercial use) from our Web site without the prior expressed written permission of LanmeNix. ";
				txt11.SetTypeface (null, TypefaceStyle.Normal);
				txt12.Text="Unauthorized Use of the App";
				txt12.SetTypeface (null, TypefaceStyle.Bold);
				txt13.Text="Illegal and/or unauthorized uses of the App, including, but not limited to, unauthorized framing of or linking to the App or unauthorized use of any robot, spider, or other automated device on the App, will be investigated and subject to appropriate legal action, including, without limitation, civil, criminal, and injunctive redress.  ";
				txt13.SetTypeface (null, TypefaceStyle.Normal);
				txt14.Text="Violation of the Terms";
				txt14.SetTypeface (null, TypefaceStyle.Bold);
				txt15.Text="You agree that monetary damages may not provide a sufficient remedy to LanmeNix for violations of these terms of use and you consent to injunctive or other equitable relief for such violations.";
				txt15.SetTypeface (null, TypefaceStyle.Normal);
			}

			// Unlike the terms text, this runs for every content type once the device is online.
			ImageButton btnAds = (ImageButton)FindViewById (Resource.Id.btnAds);
			Android.Util.DisplayMetrics metrics = this.Resources.DisplayMetrics;

			int widthInPixels =metrics.WidthPixels;

			// On screens under 500 pixels wide, the button is set to 90% of its drawable's minimum
			// size using integer arithmetic; a 200×80 drawable becomes 180×72, and FitEnd aligns
			// the image to the end of its bounds.
			if (widthInPixels < 500) {
				btnAds.LayoutParameters.Height = btnAds.Drawable.MinimumHeight * 90 / 100;
				btnAds.LayoutParameters.Width = btnAds.Drawable.MinimumWidth * 90 / 100;
				btnAds.SetScaleType (ImageView.ScaleType.FitEnd);
			}

				// Each tap builds a fresh dialog view, adapters and validation state, so text
				// typed in an earlier dialog is not carried over.
				btnAds.Click += (o, e) => {
				


				AlertDialog.Builder d = new AlertDialog.Builder (this);
				View dView = new View (this);
				dView = this.LayoutInflater.Inflate (Resource.Layout.exhibitor, null);
				
				LinearLayout lnlEx = dView.FindViewById<LinearLayout>(Resource.Id.lnlEx);
				// widthInPixels/100 is integer division done before the multiply by 80, so the
				// width is truncated to whole hundreds first: 1080 gives 10*80 = 800, not 864. The
				// +0.5f is then added to a value that is already whole.
				lnlEx.LayoutParameters.Width=(int)(((widthInPixels/100)*80) + 0.5f);

				EditText txtFirstName = dView.FindViewById<EditText> (Resource.Id.txtFirstName);
				EditText txtLastName = dView.FindViewById<EditText> (Resource.Id.txtlastName);
				EditText txtPhone = dView.FindViewById<EditText> (Resource.Id.txtPhone);
				EditText txtEmail = dView.FindViewById<EditText> (Resource.Id.txtEmail);
				DatePicker dtpdate=dView.FindViewById<DatePicker>(Resource.Id.dtpEventDate);
				Spinner ddlday=dView.FindViewById<Spinner>(Resource.Id.ddlDay);
				EditText txtcomments = dView.FindViewById<EditText> (Resource.Id.txtcomments);
				Spinner ddlTime = dView.FindViewById<Spinner> (Resource.Id.ddlTime);
				// Twenty-seven half-hour slots from 10:00 AM through 11:00 PM; the selected text
				// is copied into the email body as shown.
				String[] Times = new String[27] {"10:00 AM", "10:30 AM","11:00 AM", "11:30 AM","12:00 PM", "12:30 PM",
									"01:00 PM", "01:30PM","02:00 PM", "02:30 PM","03:00 PM", "03:30 PM","04:00 PM", "04:30 PM",
									"05:00 PM", "05:30 PM","06:00 PM", "06:30 PM","07:00 PM", "07:30 PM","08:00 PM", "08:30 PM",
									"09:00 PM", "09:30 PM","10:00 PM", "10:30 PM","11:00 PM" };
				ArrayAdapter<String> adaptertimes = new ArrayAdapter<String> (this, Android.Resource.Layout.SimpleSpinnerItem, Times);
				ddlTime.Adapter = adaptertimes;
				ddlTime.Prompt = "Time";
				String[] Days = new String[7] { "Sunday", "Monday","Tuesday", "Wednesday","Thursday", "Friday",
					"Saturday"};
				ArrayAdapter<String> adapterDays = new ArrayAdapter<String> (this, Android.Resource.Layout.SimpleSpinnerItem, Days);
				ddlday.Adapter = adapterDays;
				ddlday.Prompt = "Day";

				// Captured by the SUBMIT delegate and reset at its start, so each press
				// re-validates from scratch.
				bool validFirstName=false,validLastName=false,validPhone=false,validEmail=false;

				d.SetPositiveButton ("SUBMIT", delegate {
					validFirstName = validLastName = validPhone = validEmail = false;


					Regex reg = new Regex (@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
					Match m = reg.Match (txtEmail.Text);
					// Built before validation, from the raw field text and the selected spinner
					// items. txtLastName fills the "Company Name" row, matching its validation
					// message.
					String body= "<table cellpadding='0' cellspacing='5' border='0'>"
													+"<tr><td colspan='2' align='left'></td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>"+txtFirstName.Text+"</td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Company Name:&nbsp;</td><td align='left'>"+txtLastName.Text+"</td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>"+txtEmail.Text+"</td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>"+txtPhone.Text+"</td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>"+ddlTime.SelectedItem.ToString()+"</td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>"+ddlday.SelectedItem.ToString()+"</td></tr>"
													+"<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>"+txtcomments.Text+"</td></tr>"
													+"</table>";
					
					// Collects one message per failing field, each ending in \r\n, so every
					// problem is reported in a single alert.
					string validationMsg = ""; 
					
						if (txtFirstName.Text.Length != 0) {							
							validFirstName=true;
						} else {						
							validationMsg = validationMsg + "Name is required\r\n";
						}
						if (txtLastName.Text.Length != 0) {							
							validLastName=true;
						} else {						
							validationMsg = validationMsg + "Company Name is required\r\n";
						}
						
						if (txtPhone.Text.Length != 0) {							
							validPhone=true;
						} else {							
							
							validationMsg = validationMsg + "Phone is required\r\n";
						}
						// An empty email reports "required"; a non-empty value that fails the
						// pattern reports "Invalid Email Address".
						if (txtEmail.Text.Length != 0) {							
							
							if (m.Success) {
								validEmail=true;
							} else {
								validEmail=false;
								
								validationMsg = validationMsg + "Invalid Email Address\r\n";
							}
						} else {
							
							validationMsg = validationMsg + "Email is required\r\n";
						}
						// Sends only when all four fields pass; comments, time and day are not
						// checked.
						if (validFirstName &&validLastName &&validPhone &&validEmail) {

						// The same subject and body go to two recipient addresses through two
						// separate emailAsyncClass instances, with the remaining positional
						// strings passed as given.
						new emailAsyncClass (this, "enquiries1@contact.example", "Enquiry from "+txtFirstName.Text+" "+txtLastName.Text, body, 
							"Sent!", "Sending..", "", "", "", "", "", "");
						new emailAsyncClass (this, "enquiries2@contact.example", "Enquiry from "+txtFirstName.Text+" "+txtLastName.Text, body, 
							"Sent!", "Sending..", "", "", "", "", "", "");

						// Closes the contact dialog once both sends have been started.
						dialog.Cancel ();
						
					} else {
						// On failure, shows the collected messages, and the OK handler does
						// nothing more. The contact dialog is then shown again, because
						// AlertDialog buttons dismiss their dialog by default; the same views come
						// back, so the user's input is kept.
						new AlertDialog.Builder (this).SetPositiveButton ("OK", (c, g) => {
							return;
						}).SetMessage (validationMsg+"\r\nUnable to send.").Show ();
						dialog.Show ();
					}
                    
				});
				d.SetTitle ("Contact Us");
				d.SetView (dView);
				// Stored in the field before Show so the SUBMIT delegate, which runs later, acts
				// on this dialog.
				dialog = d.Create ();

				
				dialog.Show ();
			};



			// Dismissed once the synchronous setup finishes; nothing here waits for the contact
			// dialog.
			_progDialog.Dismiss ();
			
		
			} else {
				_progDialog.Dismiss ();
				// Offline branch: only the connectivity message appears, and the terms text and
				// button handler are not set up.
				inetCheck.showMsgInternet (this);}
		}
	
		/// <summary>
		/// Runs the default back handling first, then forwards the back event to a new
		/// resumeService.
		/// </summary>
		public override void OnBackPressed() {
			base.OnBackPressed ();
			resumeService r = new resumeService (this);
			r.onBack ();

		}

		/// <summary>
		/// Each lifecycle override creates its own resumeService, so no instance is kept between
		/// callbacks.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume ();
			resumeService r = new resumeService (this);
			r.onResume();
		}

		protected override void OnPause()
		{
			base.OnPause ();
			resumeService r = new resumeService (this);
			r.onPause();
		}

		protected override void OnStop()
		{
			base.OnStop ();
			resumeService r = new resumeService (this);
			r.onStop();
		} 
	}
	
	
}
