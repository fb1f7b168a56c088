/*
 * Opens each list screen from the home rows and checks its activity type, title and rendered rows.
 * It then makes the list's API fail and checks for an empty list and the load-failed state. Open
 * sets a position fix first, so rows can end with a distance. OpenFailing does not set a fix.
 */
using System.Linq;
using Android.Host;
using Xunit;

namespace lorveNix.Tests
{
    // the list screens that hand the first commit's adapters their rows
    public class ListScreensTests
    {
        static void Open(int section, int subSection)
        {
            App.Launch();
            Device.Fix(23.5880, 58.3829);
            Device.TapRow(section);
            // A negative subSection stops at the section's own screen, as real estate opens its
            // list directly.
            if (subSection >= 0)
                Device.TapRow(subSection);
        }

        // The list opens empty with the message when its API fails.
        static void OpenFailing(string api, int section, int subSection)
        {
            App.Launch();
            // The failure is set before the taps, so the list's first load fails.
            App.Fail(api);
            Device.TapRow(section);
            if (subSection >= 0)
                Device.TapRow(subSection);
            Assert.Empty(App.Rows);
            App.AssertLoadFailed();
        }

        [Fact]
        public void FastFoodsShowCuisineAndDistance()
        {
            Open(1, 0);
            Assert.IsType<fastFoodsDesign>(Device.Current);
            // Only the first restaurant row ends with a distance.
            Assert.Equal(new[] { "image: " + splashActivity.fileServerURL + "/images/eo/1001.png | Burger Barn | Burgers | 1.8 Kms",
                                 "image: " + splashActivity.fileServerURL + "/images/eo/1002.png | Shawarma Stop | Arabic" }, App.Rows);

            OpenFailing("fastfoodsapi", 1, 0);
        }

        [Fact]
        public void ThemeNightsShowTheirNights()
        {
            Open(1, 1);
            Assert.IsType<thNighDayDesign>(Device.Current);
            Assert.Equal(new[] { "image: " + splashActivity.fileServerURL + "/images/eo/1011.png | Curry House | Indian Night | 1.8 Kms" }, App.Rows);

            OpenFailing("themenightsapi", 1, 1);
        }

        [Fact]
        public void RealEstateShowsPropertiesWithPriceAndBedrooms()
        {
            // Tap row 14 is REAL ESTATE, which has no sub-section menu.
            Open(14, -1);
            Assert.IsType<realEstateHome>(Device.Current);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/classifieds/960.jpg | Sea view flat | Shatti Al Qurum | OMR 650 | 2 Bedrooms | image: "
                         + splashActivity.fileServerURL + "/images/sponsors/1.png", App.Rows[0]);
            Assert.Equal(2, App.Rows.Count);

            OpenFailing("realestateapi", 14, -1);
        }

        [Fact]
        public void PreOwnedCarsHideWhatIsNotGiven()
        {
            Open(12, 0);
            Assert.IsType<preownedcarList>(Device.Current);
            Assert.Equal("Pre-Owned Car Dealers", App.Title);
            // The second car shows only make and model, because cells for values not given are
            // left out rather than shown blank.
            Assert.EndsWith("/images/dealers/1.png | Year: | Toyota | Land Cruiser | OMR 9,500 | 2019", App.Rows[0]);
            Assert.EndsWith("/images/dealers/1.png | Nissan | Patrol", App.Rows[1]);

            OpenFailing("preownedcarsapi", 12, 0);
        }

        [Fact]
        public void FurnitureListsItsTypeOnly()
        {
            Open(30, 0);
            Assert.IsType<FurnitureList>(Device.Current);
            Assert.Equal("Office Furniture", App.Title);
            Assert.Equal(new[] { "image: " + splashActivity.fileServerURL + "/images/AppShop/1201.png | Desk Depot | Ghubra | 3.8 Kms" }, App.Rows);

            OpenFailing("furnitureapi", 30, 0);
        }

        [Fact]
        public void InsurersFilterByTheAreaPickedInTheSearch()
        {
            // Tap row 29 is INSURANCE SERVICES, and its first sub-section lists three insurers.
            Open(29, 0);
            Assert.IsType<insurancesAll>(Device.Current);
            Assert.Equal(3, App.Rows.Count);

            // Area opens a picker whose row 0 clears the filter. Tapping row 1, Ruwi, returns to
            // the list with the button showing Ruwi and two of the three insurers.
            Device.Tap("Area");
            Assert.Equal(new[] { "Area - All", "Ruwi", "Qurum" }, App.Rows);
            Device.TapRow(1);
            Assert.IsType<insurancesAll>(Device.Current);
            Assert.Equal("Car Insurance", App.Title);
            Assert.Contains("[btnArea] button: Ruwi", App.Screen);
            Assert.Equal(new[] { "Al Ahlia", "Oman United" }, App.Rows.Select(r => r.Split(" | ")[1]));

            OpenFailing("insurancesapi", 29, 0);
        }
    }
}
