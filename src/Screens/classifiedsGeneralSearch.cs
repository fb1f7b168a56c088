/*
 * A search screen that forwards the category and general type it was started with, plus the typed
 * title, to classifiedsGeneralList. Each lifecycle step is passed to a fresh resumeService after
 * the base call. The shared listCount counters are zeroed before the list opens.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //searches a classifieds category by title; an empty title lists the whole category
    [Activity(Label = "Search")]
    public class classifiedsGeneralSearch : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.classifiedsGeneralSearch);
            new resumeService(this).onCreate();
            EditText txtSearchTitle = FindViewById<EditText>(Resource.Id.txtSearchTitle);
            FindViewById<Button>(Resource.Id.btnSearch).Click += delegate
            {
                // These counters are shared statics; zeroing them here keeps counts left by an
                // earlier list from carrying into this one.
                listCount.startCount = 0;
                listCount.endCount = 0;
                Intent intent = new Intent();
                intent.SetClass(this, typeof(classifiedsGeneralList));
                intent.AddFlags(ActivityFlags.NewTask);
                // Both extras pass through unchanged; if this screen was started without them,
                // GetStringExtra gives null and null is forwarded.
                intent.PutExtra("category", Intent.GetStringExtra("category"));
                intent.PutExtra("generalType", Intent.GetStringExtra("generalType"));
                intent.PutExtra("title", txtSearchTitle.Text);
                StartActivity(intent);
            };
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

        /// <summary>
        /// The base call runs first, then resumeService is told, the same order as in OnResume and
        /// OnPause.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
    }
}
