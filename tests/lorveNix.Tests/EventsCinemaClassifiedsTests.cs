/*
 * Drives the app through the test device. Each test reaches a screen by tapping rows and buttons,
 * then checks what it shows against server data copied fresh by App.Launch or App.Start. Most
 * tests then delete one custom API's file with App.Fail, to check that the screen still opens,
 * empty, with the connection message. Rows on the launch screen are picked by zero-based index: 4
 * leads to the events date picker, 6 to cinemas and 11 to classifieds.
 */
using System;
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using Xunit;

namespace lorveNix.Tests
{
    // events, cinema, classifieds, sample menus, browsers and the advertise form
    public class EventsCinemaClassifiedsTests
    {
        /// <summary>
        /// Every events test starts here: open the date picker from the launch screen's fifth row,
        /// set the day, and ask for that day's events.
        /// </summary>
        static void EventsOn(DateTime day)
        {
            App.Launch();
            Device.TapRow(4);
            Device.PickDate("dpEvents", day);
            Device.Tap("Show Events");
        }

        [Fact]
        public void PickedDateListsItsEventsAndTheNextPageRepeatsNone()
        {
            EventsOn(new DateTime(2026, 12, 24));

            Assert.IsType<events>(Device.Current);
            // The picked date is kept in whattodo.MyState as month/day/year.
            Assert.Equal("12/24/2026", whattodo.MyState);
            // Ten rows is one page at listCount.incCount's starting value of 10.
            Assert.Equal(10, App.Rows.Count);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/lanmenix-trans-logo-p1.png | Jazz Night | Jazz Night Live", App.Rows[0]);

            // Scrolling to the end adds the next page to the first. Titles are counted distinct,
            // so 12 means twelve different events are listed.
            Device.ScrollToEnd();
            Assert.Equal(12, App.Rows.Select(r => r.Split(" | ")[1]).Distinct().Count());

            // Here no date is picked, so the picker's own date is searched. The events API's file
            // is already gone, so the load fails.
            App.Launch();
            App.Fail("eventsapi");
            Device.TapRow(4);
            Device.Tap("Show Events");
            Assert.IsType<events>(Device.Current);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void EventDetailKeepsItsLineBreaksCallsAndOpensItsSite()
        {
            // The one event on 31 December carries a phone, a site and its own image.
            EventsOn(new DateTime(2026, 12, 31));
            Assert.Single(App.Rows);
            Device.TapRow(0);

            Assert.IsType<eventsdetailview>(Device.Current);
            Assert.Contains("[textView4] New Year Gala Live, Opera Galleria", App.Screen);
            Assert.Contains("[detailsTextView] Doors open 7 PM / Show 8 PM / Tickets at the door", App.Screen);
            Assert.Contains("[image] image: " + splashActivity.fileServerURL + "/images/eventsImage/gala.png", App.Screen);

            // The phone row hands another app a VIEW intent with a tel: URI. The compared text is
            // that intent's ToString.
            Device.Tap("phonerow");
            Assert.Equal("android.intent.action.VIEW data=tel:+968 2470 0720", Device.IntentsToOtherApps.Last().ToString());
            // The site opens in the app's own browser, whose intent carries the address as its url
            // extra.
            Device.Tap("weblinkrow");
            Assert.Equal("http://gala.test.example", Device.Current.Intent.GetStringExtra("url"));
        }

        [Fact]
        public void EventWithoutPhoneOrSiteDropsThoseRows()
        {
            // The first event of 24 December has no phone, site or image of its own, so those rows
            // are dropped and the logo image is shown.
            EventsOn(new DateTime(2026, 12, 24));
            Device.TapRow(0);

            Assert.DoesNotContain("[phonerow]", App.Screen);
            Assert.DoesNotContain("[weblinkrow]", App.Screen);
            Assert.Contains("[image] image: " + splashActivity.fileServerURL + "/images/lanmeNix_logo.png", App.Screen);
        }

        [Fact]
        public void CinemaListsNowShowingAndComingSoonFilmsAndOpensThem()
        {
            App.Launch();
            // Each row text is cut after its first " | " to drop the image part, keeping the film
            // name and its showing state.
            Device.TapRow(6);

            Assert.IsType<newCinemasHome>(Device.Current);
            Assert.Equal(new[] { "The Long Road | Now Showing", "Salt Road | Now Showing", "Desert Moon | Coming Soon" }, App.Rows.Select(r => r.Substring(r.IndexOf(" | ") + 3)));
            Device.TapRow(0);

            Assert.IsType<newMovieView>(Device.Current);
            // The film screen is titled with the film's showing state.
            Assert.Equal("Now Showing", App.Title);
            string screen = App.Screen;
            Assert.Contains("[imgMovie] image: " + splashActivity.fileServerURL + "/images/cinemas/long%20road.jpg", screen);
            Assert.Contains("[txtMovieLanguage] (English) (PG) (112 Mins)", screen);
            Assert.Contains("[wvTrailer] web: http://www.youtube.com/embed/abc123", screen);
            Assert.Contains("[txtCinemaName] VOX - Seeb", screen);
            Assert.Contains("[txtShowTimings] Screen 3 : 4:30 PM | 7:00 PM", screen);
            Assert.Contains("[txtShowTimings] Screen 1 : 9:45 PM", screen);
            // The location icon opens the map, with the cinema's name left in mapView.mapName.
            Device.Tap("imgLoc");
            Assert.IsType<mapView>(Device.Current);
            Assert.Equal("VOX", mapView.mapName);

            App.Launch();
            Device.TapRow(6);
            Assert.IsType<newCinemasHome>(Device.Current);
            // The second film has no trailer.
            Device.TapRow(1);
            // no trailer: the cinemas and their show times stay
            Assert.DoesNotContain("[wvTrailer]", App.Screen);
            Assert.Contains("[txtShowTimings] Screen 2 : 6:15 PM", App.Screen);

            App.Launch();
            Device.TapRow(6);
            Device.TapRow(2);
            // A coming-soon film lists no cinemas or genre and shows the privivo_logo picture.
            Assert.Equal("Coming Soon", App.Title);
            Assert.DoesNotContain("[txtCinemaName]", App.Screen);
            Assert.DoesNotContain("[txtMovieGenre]", App.Screen);
            Assert.Contains("[imgMovie] image: " + splashActivity.fileServerURL + "/images/privivo_logo.png", App.Screen);

            // a film whose cinemas, or their screens, can't be had keeps its details
            foreach (string api in new[] { "availablecinemasapi", "availablecinemascreensapi" })
            {
                App.Launch();
                // Each pass relaunches with fresh data, so only one of the two APIs is missing at
                // a time.
                App.Fail(api);
                Device.TapRow(6);
                Device.TapRow(0);
                Assert.Contains("[txtMovieName] The Long Road", App.Screen);
                Assert.DoesNotContain("[txtCinemaName]", App.Screen);
                App.AssertLoadFailed();
            }

            App.Launch();
            // With the films API gone, the cinema list opens empty.
            App.Fail("availablemoviesapi");
            Device.TapRow(6);
            Assert.IsType<newCinemasHome>(Device.Current);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void ClassifiedsCategorySearchListsPagesAndOpensTheAd()
        {
            App.Launch();
            // Row 11 of the launch screen opens classifieds, and row 1 there opens Pets. On Pets,
            // row 1 opens the search form whose results are titled Dogs.
            Device.TapRow(11);
            Device.TapRow(1);

            Assert.IsType<classifiedsGeneralHome>(Device.Current);
            Assert.Equal("Pets", App.Title);
            // The Pets screen lists seven rows.
            Assert.Equal(7, App.Rows.Count);
            Device.TapRow(1);
            Assert.IsType<classifiedsGeneralSearch>(Device.Current);
            Device.Tap("Search");

            Assert.IsType<classifiedsGeneralList>(Device.Current);
            Assert.Equal("Dogs", App.Title);
            // A list row reads image, title, location and price, with "OMR. " before the price.
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/classifieds/901.jpg | Puppy 1 | Qurum | OMR. 101", App.Rows[0]);
            Device.ScrollToEnd();
            // After the second page, 11 different titles are listed. Row 10 is the eleventh: ids
            // run from 901 for Puppy 1, so it opens the ad with accomid 911.
            Assert.Equal(11, App.Rows.Select(r => r.Split(" | ")[1]).Distinct().Count());
            Device.TapRow(10);
            Assert.IsType<classifiedsGeneralView>(Device.Current);
            Assert.Equal("911", Device.Current.Intent.GetStringExtra("accomid"));

            App.Launch();
            Device.TapRow(11);
            Device.TapRow(1);
            Device.TapRow(1);
            // The list API fails only after the search form is open, so the failure hits the list
            // screen's own load.
            App.Fail("cfgenerallistapi");
            Device.Tap("Search");
            Assert.IsType<classifiedsGeneralList>(Device.Current);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void SearchTitleNarrowsTheCategory()
        {
            App.Launch();
            Device.TapRow(11);
            Device.TapRow(1);
            Device.TapRow(1);
            // A typed title narrows the category's results to the one matching ad.
            Device.TypeText("txtSearchTitle", "Puppy 3");
            Device.Tap("Search");

            Assert.Equal(new[] { "Puppy 3" }, App.Rows.Select(r => r.Split(" | ")[1]));
        }

        [Fact]
        public void SampleMenuShowsThePlacesMenuGroupedByType()
        {
            // App.Start opens eoSampleMenu directly, taking its extras as name, value pairs.
            App.Start("eoSampleMenu", "restrID", "1", "restrName", "Al Angham", "eoType", "finedining", "eoSubType", "FINE DINING");

            Assert.Equal("Al Angham", App.Title);
            string menu = App.Screen.Substring(App.Screen.IndexOf("Sample Menu"));
            // The menu reads meal, section, dish and price lines in order, with each meal's
            // sections under it: Lunch has one section and Dinner three.
            Assert.Equal("Sample Menu\nLunch\nStarters\nHummus\n2\nDinner\nStarters\nFattoush\n3\nSoups\nLentil soup\n2\nMains\nGrilled hammour\n9\n", menu);

            // the menu can't be had: the screen opens without it
            App.Fail("samplemenuapirestaurant");
            // Device.Start is called directly rather than App.Start, because App.Start would copy
            // fresh data and restore the removed file.
            Device.Start(typeof(splashActivity).Assembly, "eoSampleMenu", new System.Collections.Generic.Dictionary<string, string> { { "restrID", "1" }, { "eoType", "finedining" } });
            Assert.Equal("Sample Menu\n", App.Screen.Substring(App.Screen.IndexOf("Sample Menu")));
        }

        [Fact]
        public void BrowsersTitleThePageAndPaymentsFollowLinksInTheirOwnBrowser()
        {
            App.Start("advtWebBrowser", "url", "http://maps.google.com/?q=23.6,58.4");
            // A Google Maps address gives the browser the title Maps.
            Assert.Equal("Maps", App.Title);

            App.Start("paymentBrowser", "url", "http://pay.test.example/");
            Assert.Equal("http://pay.test.example/", App.Title);
            // A followed link starts a second payment browser on the new address instead of
            // loading it in place, and that browser takes the address as its title.
            Device.FollowLink(null, "http://pay.test.example/confirm");
            Assert.IsType<paymentBrowser>(Device.Current);
            Assert.Equal(2, Device.Activities.Count(a => a is paymentBrowser));
            Assert.Equal("http://pay.test.example/confirm", App.Title);

            App.Start("customPropertyImageView", "imageurl", "http://img.test.example/1.jpg");
            Assert.Contains("[webView] web: http://img.test.example/1.jpg", App.Screen);
        }

        [Fact]
        public void AdvertiseFormIsRefusedWithWhatIsMissingThenSendsTheTwoEnquiries()
        {
            App.Start("advertise", "passcontentType", "advert");
            Assert.Contains("[txtTerms2] Accuracy of Information", App.Screen);
            Device.Tap("btnAds");
            // The form's lnlEx view is laid out 560 wide.
            Assert.Equal(560, App.FormView(Resource.Id.lnlEx).LayoutParameters.Width);
            Device.TypeText("txtFirstName", "Amal");
            // Submitting with only a first name is refused: the message names Company Name as
            // missing, the form is closed, and no email row is written.
            Device.Press("SUBMIT");

            Assert.Contains("Company Name is required", App.Screen);
            Assert.DoesNotContain("[txtFirstName]", App.Screen);
            Assert.Empty(App.Table("T_TRN_EMAILS"));
            // After OK, the form is opened again and filled in full.
            Device.Press("OK");
            Device.Tap("btnAds");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtlastName", "Acme");
            Device.TypeText("txtPhone", "9988");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.Press("SUBMIT");

            // One submit writes two rows to T_TRN_EMAILS, one per enquiry address. Both have the
            // subject "Enquiry from" followed by the txtFirstName and txtlastName values.
            JArray emails = App.Table("T_TRN_EMAILS");
            Assert.Equal(new[] { "enquiries1@contact.example", "enquiries2@contact.example" }, emails.Select(e => (string)e["toEmail"]));
            Assert.All(emails, e => Assert.Equal("Enquiry from Amal Acme", (string)e["subject"]));
        }
    }
}
