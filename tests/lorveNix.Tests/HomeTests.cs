/*
 * Drives the app through Android.Host's App and Device and checks what each step leaves behind:
 * the activity on top, its intent extras, the screen text, toasts, intents sent to other apps and
 * rows written to tables such as T_TRN_EMAILS. The home list has the header image at tap row 0, so
 * Device.TapRow(n) on home opens sections[n - 1]. Menu and list rows start at 0. A test that calls
 * App.Launch again taps on from the home rows afresh.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using Xunit;

namespace lorveNix.Tests
{
    // main, commonHome and the helpers every screen shares
    public class HomeTests
    {
        /// <summary>
        /// Expected home rows in screen order. App.Rows index i shows sections[i], but tap row i +
        /// 1 opens it. For example TapRow(3) opens sections[2], NIGHT LIFE, which the other tests
        /// rely on.
        /// </summary>
        static readonly string[] sections =
        {
            "EATING OUT", "SHOPPING", "NIGHT LIFE", "EVENTS", "DAILY DEALS", "CINEMA", "ROYAL OPERA HOUSE", "SPA & FITNESS",
            "ELECTRONICS,PHONES", "GIFTS & FLOWERS", "CLASSIFIEDS", "AUTOMOTIVES", "FUEL, PHARMACIES & ATM", "REAL ESTATE",
            "HAIR & BEAUTY", "EDUCATION", "PLACES TO STAY", "MEDICAL SERVICES", "DIGITAL MEDIA", "FAMILY FUN", "TRAVEL & TOURS",
            "BOOK YOUR FLIGHT", "KIDS CORNER", "ARABIC PHRASES", "RENT A CAR", "SPORTS", "FINANCIAL & LEGAL", "BANKING",
            "INSURANCE SERVICES", "FURNITURE", "HOME & GARDEN", "BUSINESS SERVICES", "LOCAL & EMERGENCY NOS", "BANQUET & WEDDING",
            "ATTRACTIONS"
        };

        [Fact]
        public void LauncherOpensHomeWithItsSectionsInOrder()
        {
            App.Launch();

            Assert.IsType<main>(Device.Current);
            List<string> rows = App.Rows;
            Assert.Equal(sections.Length, rows.Count);
            for (int i = 0; i < sections.Length; i++)
            {
                // The pipes around the name match the whole name cell, so a name that is only part
                // of another cell cannot pass.
                Assert.Contains("| " + sections[i] + " |", rows[i]);
                Assert.StartsWith("image: " + splashActivity.fileServerURL + "/images/apphomeicons/hico", rows[i]);
            }
            Assert.Contains("#0 (header/footer): image: " + splashActivity.fileServerURL + "/images/apphomeicons/homeheader31.png", App.Screen);
            Assert.Contains("[wvadbanner] web: http://www.cityguide.example/adbanners/mainmobileBanner.asp?id=mainbanner", App.Screen);

            // the header image and the footer are rows too, but no section
            Device.TapRow(0);
            // With 35 sections the footer is tap row 36, one past the last section.
            Device.TapRow(sections.Length + 1);
            // Neither tap opened a screen, so only the home activity is left.
            Assert.Single(Device.Activities);
        }

        [Fact]
        public void SectionOpensItsMenuWithItsOwnSubSectionsAndBanner()
        {
            App.Launch();
            // Tap row 3 is NIGHT LIFE, and the menu receives it in title case as the sectionType
            // extra.
            Device.TapRow(3);

            Assert.IsType<commonHome>(Device.Current);
            Assert.Equal("Night Life", Device.Current.Intent.GetStringExtra("sectionType"));
            Assert.Equal("Night Life", App.Title);
            // Rows split on " | " into the image cell, the name cell and so on, so index 1 is the
            // sub-section name.
            Assert.Equal(new[] { "Pubs & Bars", "Night Clubs" }, App.Rows.Select(r => r.Split(" | ")[1]));
            Assert.Contains("image: " + splashActivity.fileServerURL + "/images/sub/pub/bars.png", App.Rows[0]);
            Assert.Contains("[bannerWebView] web: http://www.cityguide.example/adbanners/mobilebanner.asp?id=NI1", App.Screen);

            // Going back to home and into SHOPPING at tap row 2 shows that each section lists its
            // own sub-sections.
            Device.Back();
            Device.TapRow(2);
            Assert.Equal(new[] { "Malls", "Smart Phones", "Online Store", "Opticians" }, App.Rows.Select(r => r.Split(" | ")[1]));
        }

        [Fact]
        public void SubSectionWithAUrlOpensTheBrowserOnIt()
        {
            App.Launch();
            Device.TapRow(2);
            // Row 2 of the SHOPPING menu, Online Store, carries a URL, so it opens the in-app
            // browser instead of a list, titled with the URL itself.
            Device.TapRow(2);

            Assert.IsType<advtWebBrowser>(Device.Current);
            Assert.Contains("web: http://shop.test.example/", App.Screen);
            Assert.Equal("http://shop.test.example/", App.Title);
        }

        [Fact]
        public void FooterOpensAboutTermsAndPrivacy()
        {
            App.Launch();
            Device.Tap("About");
            Assert.IsType<about>(Device.Current);
            Assert.Equal("aboutus", Device.Current.Intent.GetStringExtra("passcontentType"));

            // Each footer check launches again so that the tap starts from home and not from the
            // screen the last tap opened.
            App.Launch();
            Device.Tap("btnTerms");
            Assert.Contains("web: " + splashActivity.fileServerURL + "/companyDocuments/termsAndConditions.htm", App.Screen);

            App.Launch();
            Device.Tap("btnPrivacyPolicy");
            Assert.Contains("web: " + splashActivity.fileServerURL + "/companyDocuments/privacyPolicy.htm", App.Screen);
        }

        [Fact]
        public void JoinUsIsRefusedWithWhatIsMissingThenSendsTheTwoEnquiries()
        {
            App.Launch();
            Device.Tap("Join us");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtEmail", "amal@acme");
            // The first try has a first name and an email the form rejects, so company, phone and
            // email are refused.
            Device.Press("SUBMIT");

            string screen = App.Screen;
            Assert.Contains("Company Name is required", screen);
            Assert.Contains("Phone is required", screen);
            Assert.Contains("Invalid Email Address", screen);
            // Removing the company message first keeps its "Name is required" tail from matching.
            // What remains must not hold the bare first-name message, since a first name was
            // typed.
            Assert.DoesNotContain("Name is required\n", screen.Replace("Company Name is required", ""));
            // The form dialog has closed, leaving the messages, and no mail was queued.
            Assert.DoesNotContain("-- dialog: Join us --", screen);
            Assert.Empty(App.Table("T_TRN_EMAILS"));

            // a new form, empty: what the first try gave does not count
            Device.Press("OK");
            Device.Tap("Join us");
            Device.TypeText("txtLastName", "Acme");
            Device.TypeText("txtPhone", "+968 2400 0000");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.Press("SUBMIT");
            // This time only the first name is left out, and its message shows.
            Assert.Contains("Name is required", App.Screen);
            Assert.Empty(App.Table("T_TRN_EMAILS"));

            Device.Press("OK");
            Device.Tap("Join us");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtLastName", "Acme");
            Device.TypeText("txtPhone", "+968 2400 0000");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.Pick("ddlday", "Monday");
            Device.Press("SUBMIT");

            JArray emails = App.Table("T_TRN_EMAILS");
            // One mail goes to each address, in this order, with the subject built from first and
            // last name. The body holds the picked day and the email as HTML cells.
            Assert.Equal(new[] { "enquiries@mail.example", "sales@mail.example" }, emails.Select(e => (string)e["toEmail"]));
            Assert.All(emails, e => Assert.Equal("Enquiry from Amal Acme", (string)e["subject"]));
            Assert.Contains("<td align='left'>Monday</td>", (string)emails[0]["body"]);
            Assert.Contains("<td align='left'>amal@acme.zz</td>", (string)emails[0]["body"]);
            // Only progress dialogs stay open, and the last two toasts are one Sent! per mail.
            Assert.DoesNotContain(Device.OpenDialogs, d => !(d is Android.App.ProgressDialog));
            Assert.Equal(new[] { "Sent!", "Sent!" }, Device.Toasts.Skip(Device.Toasts.Count - 2));
        }

        [Fact]
        public void OfflineShowsTheMessageInsteadOfBannerAndSubSections()
        {
            App.Launch();
            // Toasts are counted before going offline so that only the later ones are checked at
            // the end.
            int toasts = Device.Toasts.Count;
            Device.Network(false);
            // Background and return restart the app with no network, so no banner loads and the
            // message is toasted.
            Device.Home();
            Device.Return();
            Assert.IsType<main>(Device.Current);
            Assert.DoesNotContain("adbanners", App.Screen);
            Assert.StartsWith("No internet connection", Device.Toasts.Last());

            Device.TapRow(3);
            Assert.IsType<commonHome>(Device.Current);
            Assert.Empty(App.Rows);
            // Two messages follow the count: one from the restart and one from opening the menu,
            // which lists nothing.
            Assert.Equal(2, Device.Toasts.Skip(toasts).Count(t => t.StartsWith("No internet connection")));
        }

        [Fact]
        public void ReturningFromTheBackgroundRestartsFromTheSplashButBackDoesNot()
        {
            App.Launch();
            main first = (main)Device.Current;
            Device.TapRow(3);
            Device.Back();
            // back starts the home screen with CLEAR_TOP: a new one in place of the old one and the menu
            Assert.IsType<main>(Device.Current);
            Assert.NotSame(first, Device.Current);
            Assert.Single(Device.Activities);
            main home = (main)Device.Current;

            Device.Network(false);
            Device.Home();
            // Offline, the return also puts a new home screen in place of the kept one.
            Device.Return();
            Assert.IsType<main>(Device.Current);
            Assert.NotSame(home, Device.Current);
            Assert.StartsWith("No internet connection", Device.Toasts.Last());

            // from a menu: one restart, above the home screen it was opened from
            Device.Network(true);
            // The return replaced the home screen, so the reference is taken again before opening
            // the menu.
            home = (main)Device.Current;
            Device.TapRow(3);
            Device.Home();
            Device.Return();
            Assert.IsType<main>(Device.Current);
            // The menu is gone. The kept home screen is at index 0, with the restart's new one
            // above it.
            Assert.Equal(2, Device.Activities.Count);
            Assert.Same(home, Device.Activities[0]);
        }

        [Fact]
        public void LocationFixGivesTheUsersPositionAndPlacesTheirDistance()
        {
            App.Launch();
            // The fix becomes the user's position, and calculateDistance measures from it.
            Device.Fix(23.5880, 58.3829);

            Assert.Equal(23.5880, main._currentLatitude);
            Assert.Equal(58.3829, main._currentLongitude);
            // From the fix to 23.61, 58.45 the helper gives "7.3 Kms" as text and 7 as a whole
            // number. Blue Marlin sits at the same point in the night-life tests.
            Assert.Equal("7.3 Kms", new calculateDistance(23.6100, 58.4500).strDistance());
            Assert.Equal(7, new calculateDistance(23.6100, 58.4500).intDistance());
            Assert.Equal(1111, new calculateDistance(0, 0).intDistance());
            // The fix falls inside exactly one geofence area.
            Assert.Equal("Qurum", splashActivity.staticGeoFenceList.Single().areaName);

            // the service, stopped once the home screen knows the position, reads the last fix when it starts again
            Device.Home();
            Device.Return();
            // These string fields hold the fix read after the return, with 23.5880 written as
            // 23.588.
            Assert.Equal("23.588", main.userLatitude);
            Assert.Equal("58.3829", main.userLongitude);
            Assert.Equal("1.0", main.userAppVersion);
        }

        [Fact]
        public void NewerVersionOnTheServerOffersTheStorePage()
        {
            App.Launch();
            // At launch the server version is not newer, so no dialog other than progress ones is
            // open.
            Assert.DoesNotContain(Device.OpenDialogs, d => !(d is Android.App.ProgressDialog));

            // An android version of 1.1 replaces the response the launch read. The restart after
            // Home and Return reads it and offers UPDATE.
            System.IO.File.WriteAllText(System.IO.Path.Combine(App.DataFolder, "appversionapi.json"), "[{\"platform\":\"android\",\"version\":\"1.1\"}]");
            Device.Home();
            Device.Return();
            Device.Press("UPDATE");
            Assert.Equal("android.intent.action.VIEW data=market://details?id=lorveNix.lorveNix", Device.IntentsToOtherApps.Last().ToString());
        }

        [Fact]
        public void LinkInABannerOpensInTheAppsBrowser()
        {
            App.Launch();
            // A link followed inside the home banner stays in the app and reaches the browser as
            // its url extra.
            Device.FollowLink("wvadbanner", "http://deal.test.example/offer");

            Assert.IsType<advtWebBrowser>(Device.Current);
            Assert.Equal("http://deal.test.example/offer", Device.Current.Intent.GetStringExtra("url"));
        }
    }
}
