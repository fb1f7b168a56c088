/*
 * Walks the SHOPPING, GIFTS & FLOWERS and SPA & FITNESS sections from home tap rows 2, 10 and 8.
 * It covers list paging and filters, the shop, mall and spa screens, enquiries and reservations,
 * and the empty, load-failed list when an API is made to fail. Rows are compared whole or by the
 * name cell at index 1 after splitting on " | ". The activity count shows whether a tap opened one
 * more screen.
 */
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using Xunit;

namespace lorveNix.Tests
{
    // gifts, shops, malls and spas: lists, filters and detail screens
    public class ShoppingTests
    {
        [Fact]
        public void GiftTypeListsItsOwnShopsPagesFiltersAndOpensOne()
        {
            App.Launch();
            Device.TapRow(10);
            // Row 0 of the GIFTS & FLOWERS menu is Flowers, whose first page holds 10 shops.
            Device.TapRow(0);

            Assert.IsType<giftShop>(Device.Current);
            Assert.Equal("Flowers", App.Title);
            Assert.Equal(10, App.Rows.Count);
            Assert.StartsWith("image: " + splashActivity.fileServerURL + "/images/gifts/301.png | Amaryllis | Ruwi", App.Rows[0]);
            Device.ScrollToEnd();
            // After the next page loads there are 12 names, and Distinct checks that none repeats.
            Assert.Equal(12, App.Rows.Select(r => r.Split(" | ")[1]).Distinct().Count());

            int screens = Device.Activities.Count;
            Device.Tap("Area");
            Assert.Equal(screens + 1, Device.Activities.Count);
            // Picker row 1 is Qurum, which leaves six shops, each row ending in that area.
            Device.TapRow(1);
            Assert.Contains("[btnArea] button: Qurum", App.Screen);
            Assert.Equal(6, App.Rows.Count);
            Assert.All(App.Rows, r => Assert.EndsWith("| Qurum", r));

            // The first Qurum row is shop 302, opened with its id and the gift type as extras.
            Device.TapRow(0);
            Assert.IsType<giftShopView>(Device.Current);
            Assert.Equal("302", Device.Current.Intent.GetStringExtra("contentID"));
            Assert.Equal("Flowers", Device.Current.Intent.GetStringExtra("giftShopType"));

            App.Launch();
            App.Fail("flowerssapi");
            Device.TapRow(10);
            Device.TapRow(0);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void SmartPhoneShopsComeFromTheirApiPageAndFilterByLetter()
        {
            App.Launch();
            Device.TapRow(2);
            Device.TapRow(1);

            Assert.IsType<shopCommonList>(Device.Current);
            Assert.Equal("Smart Phones", App.Title);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/AppShop/401.png | Apex Mobiles | Qurum", App.Rows[0]);
            Device.ScrollToEnd();
            // After the scroll there are 11 shops, and the last one, row 10, opens exactly one
            // shop screen.
            Assert.Equal(11, App.Rows.Count);
            Device.TapRow(10);
            Assert.Single(Device.Activities, a => a is shopCommonView);
            Assert.Contains("[txtRestName] Kite Mobiles", App.Screen);
            Device.Back();

            // A - Z opens a letter picker whose row 3 is C, leaving one shop.
            Device.Tap("A - Z");
            Assert.Equal(new[] { "A - Z", "A", "B", "C" }, App.Rows);
            Device.TapRow(3);
            Assert.Equal(new[] { "Cell City" }, App.Rows.Select(r => r.Split(" | ")[1]));

            App.Launch();
            App.Fail("shopsmartapi");
            Device.TapRow(2);
            Device.TapRow(1);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void ShopDetailCallsSharesOpensSiteMapServicesAndSendsTheEnquiry()
        {
            App.Launch();
            Device.Fix(23.5880, 58.3829);
            // The taps go SHOPPING, then Opticians, then its first shop, and the fix gives a
            // distance of 7.0 Kms.
            Device.TapRow(2);
            Device.TapRow(3);
            Device.TapRow(0);

            Assert.IsType<shopCommonView>(Device.Current);
            Assert.Contains("[txtRestName] Clear View Optics", App.Screen);
            Assert.Contains("[txtdisc] Open daily", App.Screen);
            Assert.Contains("[txtDistance] 7.0 Kms", App.Screen);

            Device.Tap("trPhone");
            Assert.Equal("android.intent.action.VIEW data=tel:+968 2450 0451", Device.IntentsToOtherApps.Last().ToString());
            Device.Tap("Share");
            Device.Tap("WhatsApp");
            // The wrapped share intent's text names the shop.
            Assert.StartsWith("I am checking out Clear View Optics", ((Android.Content.Intent)Device.IntentsToOtherApps.Last().Extras[Android.Content.Intent.ExtraIntent]).GetStringExtra(Android.Content.Intent.ExtraText));
            Device.Back();
            Device.Tap("trwebsite");
            Assert.Equal("http://clearview.test.example", Device.Current.Intent.GetStringExtra("url"));
            Device.Back();

            Device.Tap("trOnlineEnquiry");
            // The enquiry panel is laid out 560 wide. Submitting it empty refuses the name and
            // closes the form, so the second try starts on a new one.
            Assert.Equal(560, App.FormView(Resource.Id.contentPanel).LayoutParameters.Width);
            Device.Press("SUBMIT");
            Assert.Contains("Name is required", App.Screen);
            Assert.DoesNotContain("[txtFirstName]", App.Screen);
            Device.Press("OK");
            Device.Tap("trOnlineEnquiry");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtPhone", "9988");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.Press("SUBMIT");
            // A name, phone and email are enough: one mail goes to the shop, with the subject
            // taken from the first name.
            JObject mail = (JObject)App.Table("T_TRN_EMAILS").Single();
            Assert.Equal("eyes@clearview.test.example", (string)mail["toEmail"]);
            Assert.Equal("Enquiry from Amal", (string)mail["subject"]);

            // The sample row opens the shop's services, which are kept in the shop screen's static
            // list, and Back returns to the shop.
            Device.Tap("trSampleMenu");
            Assert.IsType<GeneralServices>(Device.Current);
            Assert.Equal(new[] { "Eye test", "Lens fitting" }, shopCommonView.consampleMenuList.Select(s => s.serviceName));
            Device.Back();
            Assert.IsType<shopCommonView>(Device.Current);
            Device.Tap("Directions");
            Assert.IsType<mapView>(Device.Current);
            Assert.Equal("Clear View Optics", mapView.mapName);

            // its services can't be had: the shop shows without them
            App.Launch();
            Device.TapRow(2);
            Device.TapRow(3);
            // The services API fails only after the list has loaded, so the shop opens but without
            // its sample row.
            App.Fail("generalservicesapi");
            Device.TapRow(0);
            Assert.IsType<shopCommonView>(Device.Current);
            Assert.DoesNotContain("[trSampleMenu]", App.Screen);

            // With the shop list API failing, two Backs reach the SHOPPING menu, and Opticians
            // then opens empty.
            App.Fail("shopcommonapi");
            Device.Back();
            Device.Back();
            Device.TapRow(3);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void MallsListOpensTheMallsHomeWithItsTiles()
        {
            App.Launch();
            Device.TapRow(2);
            Device.TapRow(0);

            Assert.IsType<shopMallList>(Device.Current);
            Assert.Equal(new[] { "City Centre", "Muscat Grand Mall" }, App.Rows.Select(r => r.Split(" | ")[1]));
            // City Centre opens the mall home with id 501 and that mall's banner, and its about-us
            // tile shows a cinema image.
            Device.TapRow(0);

            Assert.IsType<mallsHomeView>(Device.Current);
            Assert.Equal("501", Device.Current.Intent.GetStringExtra("contentID"));
            Assert.Contains("web: http://www.cityguide.example/adbanners/mobilebanner.asp?id=MALL501", App.Screen);
            Assert.Contains("[imgshoppingmallaboutus] image button: " + splashActivity.fileServerURL + "/images/shopmallhomeicons/shoppingMallCinema.png", App.Screen);
            Device.Tap("imgshoppingmalllocation");
            Assert.IsType<mapView>(Device.Current);
            Assert.Equal("City Centre", mapView.mapName);
            Device.Back();
            // The test taps through SHOPPING, Malls and City Centre again, and its about-us tile
            // opens store categories filtered to CINEMA.
            Device.TapRow(2);
            Device.TapRow(0);
            Device.TapRow(0);
            Device.Tap("imgshoppingmallaboutus");
            Assert.IsType<mallStoreCategoryList>(Device.Current);
            Assert.Equal("CINEMA", Device.Current.Intent.GetStringExtra("filter"));

            Device.Back();
            Device.TapRow(2);
            Device.TapRow(0);
            // Muscat Grand Mall has no map, so location shows a message that OK dismisses. Its
            // about-us tile opens the mall screen instead.
            Device.TapRow(1);
            Device.Tap("imgshoppingmalllocation");
            Assert.Contains("Sorry! Map currently not available.", App.Screen);
            Device.Press("OK");
            Device.Tap("imgshoppingmallaboutus");
            Assert.IsType<shopMallView>(Device.Current);

            App.Launch();
            App.Fail("shopmallsapi");
            Device.TapRow(2);
            Device.TapRow(0);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void SpaOpensFromItsListAndReservesOnTheDatePicked()
        {
            App.Launch();
            Device.TapRow(8);
            // Row 0 of SPA & FITNESS is Day Spas. Lotus Spa opens with DAYSPA as its Type and no
            // website row.
            Device.TapRow(0);

            Assert.IsType<spaFitList>(Device.Current);
            Assert.Equal("Day Spas", App.Title);
            Assert.Equal(new[] { "Lotus Spa", "Zen Retreat" }, App.Rows.Select(r => r.Split(" | ")[1]));
            Device.TapRow(0);

            Assert.IsType<spaFitView>(Device.Current);
            Assert.Equal("DAYSPA", Device.Current.Intent.GetStringExtra("Type"));
            Assert.Contains("[txtRestName] Lotus Spa", App.Screen);
            Assert.DoesNotContain("[trwebsite]", App.Screen);

            Device.Tap("trOnlineEnquiry");
            // The reservation panel is also 560 wide.
            Assert.Equal(560, App.FormView(Resource.Id.layReserveATable).LayoutParameters.Width);
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtLastName", "Said");
            Device.TypeText("txtPhone", "9988");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.PickDate("dpReserve", new System.DateTime(2027, 1, 5));
            Device.Pick("ddlNOP", "3");
            Device.Press("RESERVE NOW");

            JObject reservation = (JObject)App.Table("General_RESERVATION").Single();
            Assert.Equal("SPA", (string)reservation["pptyType"]);
            Assert.Equal("DAYSPA", (string)reservation["ContentHead"]);
            // 5 January 2027 is recorded day first without leading zeros, and one mail goes with
            // the reservation.
            Assert.Equal("5/1/2027", (string)reservation["resDate"]);
            Assert.Single(App.Table("T_TRN_EMAILS"));

            // the mail goes, but the reservation can't be recorded
            App.Fail("General_RESERVATION");
            Device.Tap("trOnlineEnquiry");
            Device.TypeText("txtFirstName", "Amal");
            Device.TypeText("txtLastName", "Said");
            Device.TypeText("txtPhone", "9988");
            Device.TypeText("txtEmail", "amal@acme.zz");
            Device.Press("RESERVE NOW");
            Assert.IsType<spaFitView>(Device.Current);
            Assert.Equal(2, App.Table("T_TRN_EMAILS").Count);
            App.AssertLoadFailed();

            // The sample menu opens the shared menu screen with SPA as eoType, and its single
            // service sits in the spa screen's static list.
            Device.Tap("trSampleMenu");
            Assert.IsType<menuProdServices>(Device.Current);
            Assert.Equal("SPA", Device.Current.Intent.GetStringExtra("eoType"));
            Assert.Equal("Hot stone", spaFitView.consampleMenuList.Single().serviceName);

            App.Launch();
            App.Fail("spafitnessapi");
            Device.TapRow(8);
            Device.TapRow(0);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void SpaDealsAndWebsiteRowsEachOpenTheirOwnPage()
        {
            App.Launch();
            Device.TapRow(8);
            Device.TapRow(0);
            Device.TapRow(0);
            // Lotus Spa's deals row opens one more screen, on its deals URL.
            int screens = Device.Activities.Count;
            Device.Tap("trDealsServiceHead");
            Assert.Equal(screens + 1, Device.Activities.Count);
            Assert.Equal("http://lotus.test.example/deals", Device.Current.Intent.GetStringExtra("url"));

            Device.Back();
            Device.Back();
            // Two Backs reach the spa list. Zen Retreat has no deals row, and its website row
            // opens one screen the same way.
            Device.TapRow(1);
            Assert.DoesNotContain("[trDealsServiceHead]", App.Screen);
            Device.Tap("trwebsite");
            Assert.Equal(screens + 1, Device.Activities.Count);
            Assert.Equal("http://zen.test.example", Device.Current.Intent.GetStringExtra("url"));
        }
    }
}
