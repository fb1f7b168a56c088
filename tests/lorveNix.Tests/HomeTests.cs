using System.Collections.Generic;
using Android.Host;
using Xunit;

namespace lorveNix.Tests
{
    public class HomeTests
    {
        [Fact]
        public void LauncherOpensHomeWithItsSectionsInOrder()
        {
            App.Launch();

            Assert.IsType<main>(Device.Current);
            List<string> rows = App.Rows;
            Assert.Equal(35, rows.Count);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/apphomeicons/hicoEatingOut.png | EATING OUT | image: @drawable/ico_arrow_list", rows[0]);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/apphomeicons/hicoNightLife.png | NIGHT LIFE | image: @drawable/ico_arrow_list", rows[2]);
            Assert.Equal("image: " + splashActivity.fileServerURL + "/images/apphomeicons/hicoAttractions.png | ATTRACTIONS | image: @drawable/ico_arrow_list", rows[34]);
        }
    }
}
