/*
 * Checks the Pubs & Bars and Night Clubs lists under NIGHT LIFE: paging on scroll, the area
 * picker, the venue screen and its rows, and how each screen behaves when its API fails or the
 * network is off. OpenBars sets the same fix as the home tests, then opens tap row 3 and its first
 * sub-section, so distances are measured from that fix.
 */
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using Xunit;

namespace lorveNix.Tests
{
    // night life: the bars and clubs lists, their filters and the venue screen
    public class NightLifeTests
    {
        static void OpenBars()
        {
            App.Launch();
            Device.Fix(23.5880, 58.3829);
            Device.TapRow(3);
            Device.TapRow(0);
        }

        [Fact]
        public void BarsListShowsItsTypeWithDistanceAndLoadsTheNextPageAtTheEnd()
        {
            OpenBars();

            Assert.IsType<nightLifeList>(Device.Current);
            Assert.Equal("Pubs & Bars", App.Title);
            // The first page holds 10 rows, and row 1 is Blue Marlin at 7.3 Kms.
            Assert.Equal(10, App.Rows.Count);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/AppPubBar/bar102.png | Blue Marlin | Qurum | 7.3 Kms", App.Rows[1]);

            // Reaching the end appends the next page, giving 12 names in order with no repeats.
            Device.ScrollToEnd();
            Assert.Equal(new[] { "Al Ghazal", "Blue Marlin", "Copper", "Duke's", "Elements", "Feeling Good", "Gulf View", "Horizon",
                "Illusions", "John Barry", "Kargeen", "Left Bank" }, App.Rows.Select(r => r.Split(" | ")[1]));

            // A further scroll finds nothing more, so the count stays at 12.
            Device.ScrollToEnd();
            Assert.Equal(12, App.Rows.Count);

            App.Launch();
            App.Fail("nightlifeapi");
            Device.TapRow(3);
            Device.TapRow(0);
            Assert.IsType<nightLifeList>(Device.Current);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void AreaFilterKeepsThatAreaAndAllResetsIt()
        {
            OpenBars();
            // All pages are loaded before filtering. The kept screen count shows that Area opens
            // the picker as one more activity.
            Device.ScrollToEnd();
            int screens = Device.Activities.Count;
            Device.Tap("Area");

            Assert.Equal(screens + 1, Device.Activities.Count);
            Assert.IsType<seacrhRentAirlinesTravel>(Device.Current);
            Assert.Equal(new[] { "Area - All", "Qurum", "Ruwi" }, App.Rows);

            // Picker row 2 is Ruwi, and four of the twelve bars remain.
            Device.TapRow(2);
            Assert.IsType<nightLifeList>(Device.Current);
            Assert.Contains("[optionArea] button: Ruwi", App.Screen);
            Assert.Equal(new[] { "Al Ghazal", "Duke's", "Gulf View", "John Barry" }, App.Rows.Select(r => r.Split(" | ")[1]));

            // All clears the filter: the button reads Area again and the list returns to its first
            // page of 10.
            Device.Tap("All");
            Assert.Contains("[optionArea] button: Area", App.Screen);
            Assert.Equal(10, App.Rows.Count);

            // When the picker's API fails, the picker still opens but lists nothing.
            App.Fail("seacrhrentairlinestravelapi");
            Device.Tap("Area");
            Assert.IsType<seacrhRentAirlinesTravel>(Device.Current);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void VenueCallsSharesOpensItsSiteAndMap()
        {
            OpenBars();
            Device.TapRow(1);

            Assert.IsType<nightLifeView>(Device.Current);
            string screen = App.Screen;
            Assert.Contains("[txtNLName] Blue Marlin", screen);
            Assert.Contains("[txtHours] 6 PM - 1 AM / Fri 2 PM - 1 AM", screen);
            Assert.Contains("[txtHappyHrs] 5 PM - 7 PM", screen);
            Assert.Contains("[txtDistance] 7.3 Kms", screen);
            Assert.Contains("[txtDesc] A bar in Qurum", screen);
            Assert.Contains("[nightLifeuxurySampleMenu]", screen);

            Device.Tap("trTelNo");
            Assert.Equal("android.intent.action.VIEW data=tel:+968 2400 0102", Device.IntentsToOtherApps.Last().ToString());

            // Each share target sends a chooser intent. The intent it wraps under ExtraIntent
            // carries the subject for email and the package for the second target.
            Device.Tap("Share");
            Device.Tap("Email");
            Android.Content.Intent email = (Android.Content.Intent)Device.IntentsToOtherApps.Last().Extras[Android.Content.Intent.ExtraIntent];
            Assert.Equal("Blue Marlin - LanmeNix", email.GetStringExtra(Android.Content.Intent.ExtraSubject));
            Device.Tap("WhatsApp");
            Android.Content.Intent whatsApp = (Android.Content.Intent)Device.IntentsToOtherApps.Last().Extras[Android.Content.Intent.ExtraIntent];
            Assert.Equal("com.whatsapp", whatsApp.Package);
            Device.Back();

            Device.Tap("trwebsite");
            Assert.IsType<advtWebBrowser>(Device.Current);
            Assert.Equal("http://bluemarlin.test.example", Device.Current.Intent.GetStringExtra("url"));
            Device.Back();

            // Directions writes the venue's position, name and address to the map screen's static
            // fields.
            Device.Tap("Directions");
            Assert.IsType<mapView>(Device.Current);
            Assert.Equal(23.61, mapView.nlati);
            Assert.Equal(58.45, mapView.nlongi);
            Assert.Equal("Blue Marlin", mapView.mapName);
            Assert.Equal("Way 102, Qurum", mapView.Addr);

            // offline: no endless spinner over an empty venue
            OpenBars();
            // The network goes off after the list has loaded, so only the venue's own load fails.
            Device.Network(false);
            Device.TapRow(1);
            Assert.IsType<nightLifeView>(Device.Current);
            App.AssertLoadFailed();
        }

        [Fact]
        public void ReservationIsRefusedWithWhatIsMissingThenMailedAndRecorded()
        {
            OpenBars();
            Device.TapRow(1);
            Device.Tap("trSendOnlneReservation");
            Device.TypeText("txtFirstName", "Amal");
            // Only a first name is given, so last name and email are refused and nothing is
            // recorded. The form closes, and OK leads back to the venue.
            Device.Press("RESERVE NOW");

            Assert.Contains("Last Name is required", App.Screen);
            Assert.Contains("Email is required", App.Screen);
            Assert.Empty(App.Table("General_RESERVATION"));

            Assert.DoesNotContain("[txtFirstName]", App.Screen);
            Device.Press("OK");
            Device.Tap("trSendOnlneReservation");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtLastName", "Said");
            Device.TypeText("txtPhone", "9988 7766");
            Device.TypeText("txtEmail", "amal@acme.info");
            // 31 December 2026 is recorded day first as 31/12/2026. Time and people count are
            // recorded as picked.
            Device.PickDate("spdrDate", new System.DateTime(2026, 12, 31));
            Device.Pick("spnrNoP", "4");
            Device.Pick("spinrPropCAt", "09:00 PM");
            Device.Press("RESERVE NOW");

            JObject reservation = (JObject)App.Table("General_RESERVATION").Single();
            Assert.Equal("Night Life", (string)reservation["pptyType"]);
            // ContentID is the venue's id. The mail goes to the venue's booking address, with the
            // customer's email in its own field.
            Assert.Equal("102", (string)reservation["ContentID"]);
            Assert.Equal("31/12/2026", (string)reservation["resDate"]);
            Assert.Equal("09:00 PM", (string)reservation["resTime"]);
            JObject mail = (JObject)App.Table("T_TRN_EMAILS").Single();
            Assert.Equal("book@bluemarlin.test.example", (string)mail["toEmail"]);
            Assert.Equal("Reservation from Amal", (string)mail["subject"]);
            Assert.Equal("amal@acme.info", (string)mail["cusEmail"]);
            Assert.Contains("No. of People:&nbsp;</td><td align='left'>4</td>", (string)mail["body"]);

            // the mail goes, but the reservation can't be recorded
            App.Fail("General_RESERVATION");
            Device.Tap("trSendOnlneReservation");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtLastName", "Said");
            Device.TypeText("txtPhone", "9988 7766");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.Press("RESERVE NOW");
            Assert.IsType<nightLifeView>(Device.Current);
            Assert.Equal(2, App.Table("T_TRN_EMAILS").Count);
            App.AssertLoadFailed();
        }

        [Fact]
        public void ClubWithAMenuHandsItOnAndShowsItsWebsite()
        {
            App.Launch();
            Device.TapRow(3);
            // Row 1 of the NIGHT LIFE menu is Night Clubs, and no fix is set here.
            Device.TapRow(1);
            Assert.Equal(new[] { "Club Zero", "Moonlight" }, App.Rows.Select(r => r.Split(" | ")[1]));

            // Moonlight has neither a menu nor a website, so both rows are hidden.
            Device.TapRow(1);
            Assert.DoesNotContain("[nightLifeuxurySampleMenu]", App.Screen);
            Assert.DoesNotContain("[trwebsite]", App.Screen);
            Device.Back();

            Device.TapRow(0);
            Assert.Contains("[trwebsite]", App.Screen);
            // Club Zero's menu opens with its id and sub-type as extras, and its items are kept in
            // the venue screen's static list.
            Device.Tap("nightLifeuxurySampleMenu");
            Assert.IsType<menuProdServices>(Device.Current);
            Assert.Equal("201", Device.Current.Intent.GetStringExtra("restrID"));
            Assert.Equal("Night Life", Device.Current.Intent.GetStringExtra("eoSubType"));
            Assert.Equal(new[] { "Mojito", "Martini" }, nightLifeView.consampleMenuList.Select(m => m.serviceName));

            App.Launch();
            App.Fail("nightclubsapi");
            Device.TapRow(3);
            Device.TapRow(1);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }
    }
}
