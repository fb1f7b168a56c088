/*
 * lists films in two calls to availablemoviesapi: getList asks for those now showing, then for
 * those coming soon, and binds them as one list with now showing first. That order lets a tap tell
 * the group from its position alone and open newMovieView with the film id and that flag. The
 * fetched lists are static and replaced on each load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the films now showing, then those coming soon; a tap opens the film
    [Activity(Label = "Cinema")]
    public class newCinemasHome : Activity
    {
        public static List<availableMovies> nowShowingMoviesList;
        public static List<availableMovies> comingSoonMoviesList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.newCinemasHome);
            new resumeService(this).onCreate();
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                ci.showMsgInternet(this);
            }
        }

        private async void getList()
        {
            try
            {
                // the two calls run one after the other; if the second fails, nowShowingMoviesList
                // already holds the new rows while comingSoonMoviesList keeps what it had.
                nowShowingMoviesList = await getMovies("false");
                comingSoonMoviesList = await getMovies("true");
            }
            catch (Exception)
            {
                new checkInternet().showMsgInternet(this);
                return;
            }

            // now showing rows must come first for the position test in the tap handler.
            List<contentList> rows = new List<contentList>();
            rows.AddRange(nowShowingMoviesList.Select(movie => row(movie, "Now Showing")));
            rows.AddRange(comingSoonMoviesList.Select(movie => row(movie, "Coming Soon")));
            ListView listView = FindViewById<ListView>(Resource.Id.lvMovies);
            listView.Adapter = new customThirdAdapter(this, rows);
            listView.ItemClick += (sender, e) =>
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(newMovieView));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("movieID", rows[e.Position].contentID);
                // positions from the now showing count on are coming soon: with 3 now showing and
                // 2 coming soon, positions 0 to 2 send "False" and 3 and 4 send "True".
                intent.PutExtra("isComingSoon", (e.Position >= nowShowingMoviesList.Count).ToString());
                StartActivity(intent);
            };
        }

        //a film's row: its name, whether it shows now or soon, and its poster as newMovieView shows it
        private contentList row(availableMovies movie, string showing)
        {
            // an empty poster name falls back to the logo; otherwise spaces become %20, so Big
            // Film.jpg gives /images/cinemas/Big%20Film.jpg.
            string poster = movie.posterimageurl == "" ? "/images/privivo_logo.png" : "/images/cinemas/" + movie.posterimageurl.Replace(" ", "%20");
            return new contentList { contentName = movie.moviename, contentID = Convert.ToString(movie.movieid), cuisineName = showing, restIcon = splashActivity.fileServerURL + poster };
        }

        private async System.Threading.Tasks.Task<List<availableMovies>> getMovies(string comingSoon)
        {
            // iscomingsoon goes as the text "true" or "false".
            var movies = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableMovies>>("availablemoviesapi", HttpMethod.Post,
                new Dictionary<string, string> { { "iscomingsoon", comingSoon } });
            return movies.ToList();
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            new resumeService(this).onPause();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
    }
}
