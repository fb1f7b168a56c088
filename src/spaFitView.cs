/*
 * Shows the detail page for one spa or fitness listing and wires up the actions on it. OnCreate
 * reads the content id, type and heading from the launching Intent. It finds the matching verified
 * mobile-client entry in spaFitList._azureList, fills the text views and image, and removes table
 * rows that have no data to show. Touch and click handlers open the dialer, a web browser page,
 * the map, a share dialog and a reservation form. checkMenu asks the mobile service for menu items
 * to decide whether the menu row stays, and insertReservation stores a submitted reservation. The
 * lifecycle overrides hand each event to a fresh resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using lorveNix;
using System.IO;
using System.Text.RegularExpressions;
using UrlImageViewHelper;

namespace lorveNix
{
    /// <summary>
    /// The activity title is overwritten in OnCreate with the "Heading" extra, so this label only
    /// shows when that extra is absent.
    /// </summary>
    [Activity(Label = "Spa & Fitness")]
    public class spaFitView : Activity
    {
        /// <summary>
        /// Shown before the connectivity check and dismissed at the end of OnCreate on both
        /// branches, without waiting for checkMenu's service call.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Filled from spaFitList._azureList by content id; only its first element is used for
        /// display.
        /// </summary>
        public List<spaFitness> spaList;
        /// <summary>
        /// Set by checkMenu from the service result, and decides whether the menu row is kept or
        /// removed.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Static, so the copied menu items outlive this activity instance; each checkMenu call
        /// replaces it with a new list.
        /// </summary>
        public static List<T_MAS_SPA_MENU> consampleMenuList;
        /// <summary>
        /// Kept as a field so the reservation dialog's positive-button handler can cancel it on
        /// success or show it again after failed validation.
        /// </summary>
        public AlertDialog dialog;
        string email;
        /// <summary>
        /// Both come from the Intent; cID is later reassigned from the record's ContentId, which
        /// equals the original value because the record was selected by that id.
        /// </summary>
        string cID, conType;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the mobile services client platform support before any service call in
            // this activity or in checkMenu.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.spaFitViewLayout);
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("Type");

            string Heading = Intent.GetStringExtra("Heading");
            Title = Heading;
            new actionBarHandler(this);
            // The spinner is indeterminate (last argument true) and is dismissed unconditionally
            // at the end of this method.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            // Tells resumeService the activity was created; the other lifecycle overrides forward
            // their own events the same way.
            rs.onCreate();


            var ci = new checkInternet();
            // All view filling and handler wiring happens only when connectivity is reported fine;
            // otherwise the layout stays as inflated, apart from the title.
            if (ci.isInetPerfect(this, "connectivity") == true)
            {
                
                var txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                var txtRestLoc = FindViewById<TextView>(Resource.Id.txtRestLoc);
                var txtRestPhoneNo = FindViewById<TextView>(Resource.Id.txtRestPhoneNo);
                var txtRestAddress = FindViewById<TextView>(Resource.Id.txtRestAddress);
                var txtHOF = FindViewById<TextView>(Resource.Id.txtHOF);
                var txtRestLocation = FindViewById<TextView>(Resource.Id.txtRestLocation);
                var txtRestSummary = FindViewById<TextView>(Resource.Id.txtRestSummary);
                var txtRestDesc = FindViewById<TextView>(Resource.Id.txtRestDesc);
                var txtRestLocation2 = FindViewById<TextView>(Resource.Id.txtRestLocation2);
                var txtRestOWH = FindViewById<TextView>(Resource.Id.txtRestOWH);

                // Compares ContentId as a string against the "contentID" extra, and also requires
                // IsVerified and IsMobClient both true.
                spaList = (from x in spaFitList._azureList
                               where x.ContentId.ToString() == cID && (x.IsVerified == true && x.IsMobClient == true)
                               select x).ToList();
                spaFitness tmr = new spaFitness();
                tmr = spaList[0];
                adBannerHandler adh = new adBannerHandler();
                txtRestName.Text = adh.stripADTxt(tmr.ContentName);

                txtRestLoc.Text = adh.stripTags(tmr.ContentArea);
                // Appends the listing name after whatever text the layout already gives this view,
                // separated by a space.
                txtRestPhoneNo.Text = txtRestPhoneNo.Text + " " + txtRestName.Text;
                txtRestPhoneNo.SetTextColor(Constants.telNoBackColor);
                txtHOF.SetTextColor(Constants.telNoBackColor);
                txtRestLocation.Text = adh.stripTags(tmr.ContentArea);
                txtRestLocation2.Text = tmr.websiteaddress;
                txtRestAddress.Text = adh.stripTags(tmr.ContentLocation);

                // The map screen reads its address from this static field rather than from an
                // Intent extra.
                mapView.Addr = adh.stripTags(tmr.ContentLocation);

                string sCH = "";
                // Hours are first passed through castconvert and then stripped of tags before
                // display.
                sCH = adh.castconvert(tmr.ContentHours);
                sCH = adh.stripTags(sCH);
                txtRestOWH.Text = sCH;
                
                txtRestSummary.Text = tmr.ContentDeals;

                // Html.FromHtml turns the stored HTML description into styled text, so tags render
                // instead of showing literally.
                var htmlText = Android.Text.Html.FromHtml(tmr.ContentDescription);
                txtRestDesc.TextFormatted = htmlText;


                // GetFileName keeps only the last path segment, e.g. "a/b/spa1.jpg" gives
                // "spa1.jpg" and the path "/images/AppSpaFitness/spa1.jpg" on the file server.
                var image = System.IO.Path.GetFileName(tmr.ContentImageurl);
                string filename = "/images/AppSpaFitness/" + image;
                var imgSpa = FindViewById<ImageView>(Resource.Id.imgSpaRest);
                // An empty or missing image name leaves filename equal to the bare folder prefix,
                // which selects the fallback logo image below.
                if (filename != "/images/AppSpaFitness/")
                {
                    UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgSpa, splashActivity.fileServerURL + filename);
                }
                else if (filename == "/images/AppSpaFitness/")
                {
                    UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgSpa, splashActivity.fileServerURL + "/images/lanmeNix_logoApp.png");
                }


                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPixels = metrics.WidthPixels;
                int heightInPixels = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // Targets large low-density screens, for example density 1.0 at 800x1280, where
                // the image gets a fixed 400 px height and the location line shows the phone
                // number instead of the area.
                if (displayDensity < 1.5 && widthInPixels >= 700 && heightInPixels >= 950)
                {
                    imgSpa.LayoutParameters.Height = 400;
                    imgSpa.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtRestLoc.Text = adh.stripTags(tmr.contentTelNo);

                }
                else
                {
                    // Other screens cap the image at 200 px. Both branches crop to fill the view.
                    imgSpa.SetMaxHeight(200);
                    imgSpa.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
               



                //LISTENERS
                var trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Down turns the row green as press feedback. Up restores the colour and opens a
                // tel: URI with ActionView, which brings up the dialer with the number filled in
                // rather than placing the call.
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        var dialintent = new Intent(Intent.ActionView, uri);
                        StartActivity(dialintent);
                    }
                    else if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                };

                var trOFD = FindViewById<TableRow>(Resource.Id.trOFD);
                var trOWH = FindViewById<TableRow>(Resource.Id.trOWH);
                var trMap = FindViewById<TableRow>(Resource.Id.trMap);
                var trDetails = FindViewById<TableRow>(Resource.Id.trDetails);
                var trLocationHead = FindViewById<TableRow>(Resource.Id.trLocationHead);
                var trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                TableLayout spaFitTable = FindViewById<TableLayout>(Resource.Id.spaFitTable);
                TableLayout tlConView = FindViewById<TableLayout>(Resource.Id.tlConView);

                //LINEARLAYOUT VERSION SHOULD IGNORE IF LYWEBSITE ADD ARE NULL
                var trwebsiteaddress = FindViewById<TableRow>(Resource.Id.trwebsite);
                // No website means the row is removed from the table entirely; otherwise its text
                // is cleared and the row opens advtWebBrowser with the address.
                if (txtRestLocation2.Text == "" || txtRestLocation2.Text == null)
                {
                    spaFitTable.RemoveView(trwebsiteaddress);
                }
                else
                {
                    // The address is still read from tmr.websiteaddress in the handler, so
                    // clearing the label does not affect navigation.
                    txtRestLocation2.Text = "";
                    trwebsiteaddress.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsiteaddress.SetBackgroundColor(Color.Transparent);
                            Intent intentWS = new Intent();
                            intentWS.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added because the activity is started with a
                            // Context-built explicit intent; the same pattern is used for the
                            // deals row and the menu row.
                            intentWS.AddFlags(ActivityFlags.NewTask);
                            intentWS.PutExtra("url", tmr.websiteaddress);
                            StartActivity(intentWS);
                        }
                        else if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsiteaddress.SetBackgroundColor(Color.Green);
                        }
                    };
                }
                var trDealsServiceHead = FindViewById<TableRow>(Resource.Id.trDealsServiceHead);
                // Deals text is handed to advtWebBrowser as the "url" extra, so the row is only
                // kept when ContentDeals is non-empty.
                if (txtRestSummary.Text == "" || txtRestSummary.Text == null)
                {
                    spaFitTable.RemoveView(trDealsServiceHead);
                }
                else
                {
                    trDealsServiceHead.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trDealsServiceHead.SetBackgroundColor(Color.Transparent);
                            Intent intentWS = new Intent();
                            intentWS.SetClass(this, typeof(advtWebBrowser));
                            intentWS.AddFlags(ActivityFlags.NewTask);
                            intentWS.PutExtra("url", tmr.ContentDeals);
                            StartActivity(intentWS);
                        }
                        else if (e.Event.Action == MotionEventActions.Down)
                        {
                            trDealsServiceHead.SetBackgroundColor(Color.Green);
                        }
                    };
                }

                var btnMap = FindViewById<Button>(Resource.Id.btnMap);
                var btnPreview = FindViewById<Button>(Resource.Id.btnPreview);

                // Each button takes half the screen width minus 15 px, e.g. 1080 px wide gives 525
                // px.
                int btnWidth = ((widthInPixels / 2) - 15);

                gradientBG bgGrad = new gradientBG();
                // Both buttons get their own drawable instance from the same gradient parameters.
                Android.Graphics.Drawables.GradientDrawable gradientDrawable = bgGrad.getGradienBGCurved("#e5e5e5", "#d4d4d4", bgGrad.ToPBottom, 10);
                btnMap.SetBackgroundDrawable(gradientDrawable);

                btnPreview.SetBackgroundDrawable(bgGrad.getGradienBGCurved("#e5e5e5", "#d4d4d4", bgGrad.ToPBottom, 10));
                btnPreview.LayoutParameters.Width = btnWidth;
                btnMap.LayoutParameters.Width = btnWidth;

                //calculate distance
                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);

                // When the distance cannot be worked out from the record's coordinates, the
                // distance row is removed; otherwise its text shows the formatted distance.
                if (cd.intDistance() == calculateDistance.unknownDistance)
                {
                    spaFitTable.RemoveView(trMap);
                }
                else
                {
                    TextView txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
                    txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }
                // The map screen takes its coordinates and name from static fields on mapView, set
                // just before it starts; if availMap reports no map, a plain alert is shown
                // instead.
                btnPreview.Click += (e, o) =>
                {
                    if (cd.availMap()) { 
	                    string Name = this.FindViewById<TextView>(Resource.Id.txtRestName).Text;

	                    mapView.nlati = tmr.locLat;
	                    mapView.nlongi = tmr.locLong;
	                    mapView.mapName = Name;
	                    StartActivity(typeof(mapView));
                    }
                    else{
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (s, x) =>
                        {

                        }).SetMessage("Sorry! Map currently not available.").Show();
                    }
                };
                // Despite its name, this button opens the share dialog; a new dialog and a new set
                // of handlers are built on every click.
                btnMap.Click += (e, o) =>
                {
                    AlertDialog.Builder Builder = new AlertDialog.Builder(this);
                    View view = new View(this);
                    view = LayoutInflater.Inflate(Resource.Layout.shareView, null);

                    LinearLayout shareView = view.FindViewById<LinearLayout>(Resource.Id.shareView);

                    Button btnMsg = view.FindViewById<Button>(Resource.Id.btnMsg);
                    Button btnFb = view.FindViewById<Button>(Resource.Id.btnFb);
                    Button btnEmail = view.FindViewById<Button>(Resource.Id.btnEmail);
                    Button btnWhatssApp = view.FindViewById<Button>(Resource.Id.btnWhatssApp);

                    // The listing image view from this activity, not from the share layout, is
                    // passed along for the email share.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgSpaRest);
                    string nameCheckout = tmr.ContentName;

                    shareController sc = new shareController();

                    // Message and Facebook sharing only show a "Coming Soon" notice through
                    // checkInternet.
                    btnMsg.Click += (s, ev) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnFb.Click += (s, ev) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnEmail.Click += (s, ev) =>
                    {
                        
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    btnWhatssApp.Click += (s, ev) =>
                    {
                        
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    Builder.SetView(view);
                    Builder.Show();
                };

                var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                var trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);



                // Runs asynchronously and returns at its first await; its parameters use cID and
                // conType as they are at this point, before cID is reassigned below.
                checkMenu(spaFitTable, txtRestName.Text);

                cID = Convert.ToString(tmr.ContentId);
                email = tmr.ContentEmail;

                // With no contact email, the online enquiry row is removed, since the reservation
                // email would have no recipient.
                if (email != "")
                {

                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {

                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                            AlertDialog.Builder Builder = new AlertDialog.Builder(this);
                            View view = new View(this);
                            view = LayoutInflater.Inflate(Resource.Layout.layReserveATable, null);
                            LinearLayout layReserveATable = view.FindViewById<LinearLayout>(Resource.Id.layReserveATable);
                            // Integer division runs before the multiply, e.g. 1080 px gives (10 *
                            // 80) + 0.5 = 800.5, truncated to 800; 1079 px also gives 800.
                            layReserveATable.LayoutParameters.Width = (int)(((widthInPixels / 100) * 80) + 0.5f);

                            var txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                            var txtLastName = view.FindViewById<EditText>(Resource.Id.txtLastName);
                            var txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                            var txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                            var dpReserve = view.FindViewById<DatePicker>(Resource.Id.dpReserve);
                            var ddlNOP = view.FindViewById<Spinner>(Resource.Id.ddlNOP);
                            var ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);

                            var txtcomments = view.FindViewById<EditText>(Resource.Id.txtcomments);

                            string[] sNOP = { "1","2", "3", "4", "5", "6", "7", "8","9","10" };
                            ArrayAdapter<string> adapterNOP = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, sNOP);
                            ddlNOP.Adapter = adapterNOP;
                            ddlNOP.Prompt = "No of People";
                            // Index 1 selects "2" as the default party size.
                            ddlNOP.SetSelection(1);

                            string[] sTime = { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM" };
                            ArrayAdapter<string> adapterTime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, sTime);
                            ddlTime.Adapter = adapterTime;
                            ddlTime.Prompt = "Time";

                            // DatePicker months are zero-based, so the current month is shifted
                            // down by one, e.g. March (3) becomes 2, and January becomes 0.
                            int dayNow = DateTime.Now.Day;
                            int monNow;
                            if (DateTime.Now.Month!=1)
                                monNow = DateTime.Now.Month - 1;
                            else
                                monNow = 0;
                            int yearNow = DateTime.Now.Year;
                            // The null listener means date changes are only read back when the
                            // reserve button is pressed.
                            dpReserve.Init(yearNow, monNow, dayNow, null);

                            // These flags are captured by the button lambda and survive between
                            // presses, so the handler resets them at its start.
                            bool validFirstName = false;
                            bool validLastName = false;
                            bool validPhone = false;
                            bool validEmail = false;
                            Builder.SetPositiveButton("RESERVE NOW", (s, x) =>
                            {
                                // Resets all four flags so a previous successful check cannot
                                // carry over into this press.
                                validFirstName = validLastName = validPhone = validEmail = false;
                                // Adds one back to the zero-based month and formats
                                // day/month/year, e.g. day 5 with Month 2 gives "5/3/" followed by
                                // the year.
                                string selectedDate = Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year);
                                // Builds the HTML email body. Free-text fields go through
                                // HtmlEncode so typed markup shows as text. The time and
                                // party-size values come from the fixed spinner arrays and are
                                // inserted as they are.
                                string sMess = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                                                "<tr><td colspan='2' align='left'></td></tr>" +
                                                                "<tr><td colspan='2' align='left'>To " + Android.Text.TextUtils.HtmlEncode(txtRestName.Text) + ",<br/><br/></td></tr>" +
                                                                "<tr><td colspan='2' align='left'>I will appreciate if you could reserve a time for me as per my details below.</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtLastName.Text) + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + selectedDate + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + (ddlTime.SelectedItem).ToString() + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + (ddlNOP.SelectedItem).ToString() + "</td></tr>" +
                                                                "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                                                "</table>";


                                // Collects one line per failed check, so the alert lists every
                                // problem at once.
                                string emptyFieldsMess = "";

                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    emptyFieldsMess += "First Name is required\r\n";
                                }
                                if (txtLastName.Text.Length != 0)
                                {
                                    validLastName = true;
                                }
                                else
                                {
                                    emptyFieldsMess += "Last Name is required\r\n";
                                }
                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    emptyFieldsMess += "Phone is required\r\n";
                                }
                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex re = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    Match resMatch = re.Match(txtEmail.Text);
                                    if (resMatch.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        emptyFieldsMess += "Invalid Email Address\r\n";
                                        validEmail = false;
                                    }
                                }
                                else
                                {
                                    emptyFieldsMess += "Email is required\r\n";
                                }

                                if (validFirstName && validLastName && validPhone && validEmail)
                                { 
                                    // Sends the enquiry to the listing's email with the composed
                                    // HTML body, also passing the customer's email and name and
                                    // the listing name.
                                    new emailAsyncClass(this, email, "Reservation from " + txtFirstName.Text + " " + txtLastName.Text, sMess, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");


                                    // insertReservation is async void, so the dialog is cancelled
                                    // straight away without waiting for the insert to finish or
                                    // fail.
                                    insertReservation("SPA", conType, cID, txtRestName.Text, email, txtFirstName.Text, txtEmail.Text, txtPhone.Text, selectedDate, (ddlTime.SelectedItem).ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (sm, xm) =>
                                    {

                                    }).SetMessage(emptyFieldsMess + "\r\nUnable to send.").Show();

                                    // An AlertDialog dismisses itself when a button is pressed, so
                                    // it is shown again to keep the typed values in front of the
                                    // user alongside the error alert.
                                    dialog.Show();
                                }
                                
                            });

                            Builder.SetNegativeButton("CANCEL", (s, x) =>
                            {
                            });
                            Builder.SetTitle("RESERVE");
                            Builder.SetView(view);
                            // Created and stored before Show so the positive-button handler above
                            // can refer to it through the field.
                            dialog = Builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    spaFitTable.RemoveView(trOnlineEnquiry);
                }
                
            }

            _progDialog.Dismiss();

        }
        /// <summary>
        /// The base call runs first, then resumeService is told about the back press; each override
        /// below follows the same base-then-forward order.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        /// <summary>
        /// Asks the mobile service "spamenu" API for this listing's menu. It copies the results
        /// into consampleMenuList and then keeps or removes the menu row in tl based on whether any
        /// items came back.
        /// </summary>
        async void checkMenu(TableLayout tl, string restrName)
        {
            try {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("section", "SPA");
                parameters.Add("contentid", cID);
                // Single quotes are doubled before sending, which escapes them for a SQL-style
                // string literal.
                parameters.Add("contype", conType.Replace("'", "''"));

                // Any failure in this call, or in the copying below, lands in the outer catch,
                // which marks the menu as unavailable.
                IEnumerable<T_MAS_SPA_MENU> sampMenuList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SPA_MENU>>("spamenu", System.Net.Http.HttpMethod.Post, parameters);

                int vCount;
                vCount = sampMenuList.Count();
                consampleMenuList = new List<T_MAS_SPA_MENU>();

                // Each item is copied field by field into a new T_MAS_SPA_MENU; if copying one
                // item throws, the loop stops and keeps the items copied so far.
                for (int xCount = 0; xCount < vCount; xCount++)
                {
                    try
                    {
                        T_MAS_SPA_MENU cmm = new T_MAS_SPA_MENU();
                        cmm.ID = sampMenuList.ElementAt(xCount).ID;
                        cmm.contentid = sampMenuList.ElementAt(xCount).contentid;
                        cmm.contentType = sampMenuList.ElementAt(xCount).contentType;
                        cmm.serviceTitle = sampMenuList.ElementAt(xCount).serviceTitle;
                        cmm.serviceName = sampMenuList.ElementAt(xCount).serviceName;
                        cmm.servicePrice = sampMenuList.ElementAt(xCount).servicePrice;
                        cmm.priority = sampMenuList.ElementAt(xCount).priority;
                        cmm.serviceDesc = sampMenuList.ElementAt(xCount).serviceDesc;
                        cmm.serviceSecDesc = sampMenuList.ElementAt(xCount).serviceSecDesc;
                        cmm.Type = sampMenuList.ElementAt(xCount).Type;
                        cmm.serviceTypePriority = sampMenuList.ElementAt(xCount).serviceTypePriority;
                        cmm.serviceitempriority = sampMenuList.ElementAt(xCount).serviceitempriority;

                        consampleMenuList.Add(cmm);
                    }
                    catch
                    {
                        break;
                    }
                }

                // At least one copied item is enough to keep the menu row, e.g. a response of
                // three items with a failure on the third still leaves two and keeps it.
                if (consampleMenuList.Count > 0)
                {
                    availSampleMenu = true;
                }
                else
                {
                    availSampleMenu = false;
                }
                
                
            }
            catch
            {
                availSampleMenu = false;
            }
            // Runs after the service call has finished or failed, so the row is still visible
            // while the request is in progress.
            var trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu) {
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent fnb_intent = new Intent();
                        // Starts the loading indicator task before launching the menu screen.
                        loadingAsyncClass laClass = new loadingAsyncClass(this, "Loading..");
                        laClass.Execute();
                        fnb_intent.SetClass(this, typeof(menuProdServices));
                        fnb_intent.AddFlags(ActivityFlags.NewTask);
                        // The menu screen receives the listing id, name and sub-type, with "SPA"
                        // as the fixed main type.
                        fnb_intent.PutExtra("restrID", cID);
                        fnb_intent.PutExtra("restrName", restrName);
                        fnb_intent.PutExtra("eoSubType", conType);
                        fnb_intent.PutExtra("eoType", "SPA");

                        StartActivity(fnb_intent);

                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Builds one reservation record from the form values and inserts it into the mobile
        /// service table. Any exception from the insert is caught and shown through the
        /// connectivity message rather than passed to the caller.
        /// </summary>
        async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName,
            string cusEmail, string cusPhone, string resDate, string resTime)
        {

            var item = new GeneralReservation.General_RESERVATION { pptyType=pptyType, ContentHead=ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail,
                cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime
            };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(item);
            }
            catch (Exception)
            {
                // The same message is shown for every failure type, not only connectivity errors.
                new checkInternet().showMsgInternet(this);
            }
        }
    }
}
