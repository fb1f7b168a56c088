/*
 * Passes the chosen date to events through public statics rather than intent extras, so they hold
 * the last choice until the button is pressed again.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //what's on: the user picks a date and sees its events
    [Activity(Label = "Events")]
    public class whattodo : Activity
    {
        //the date, in the form events sends the server (MM/dd/yyyy) when result is 1, else a day name
        public static string MyState;
        public static int result;
        public static string Type;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.whattodo);
            new resumeService(this).onCreate();
            DatePicker dpEvents = FindViewById<DatePicker>(Resource.Id.dpEvents);
            FindViewById<Button>(Resource.Id.btnShowEvents).Click += delegate
            {
                // DatePicker months count from zero, hence the +1; month and day are padded to two
                // digits, so the fifth of March gives 03/05/ followed by the year.
                MyState = (dpEvents.Month + 1).ToString("00") + "/" + dpEvents.DayOfMonth.ToString("00") + "/" + dpEvents.Year;
                result = 1;
                // A missing extra becomes an empty string, not null.
                Type = Intent.GetStringExtra("passcontentType") ?? "";
                // The shared list counters are zeroed so events starts counting afresh.
                listCount.startCount = 0;
                listCount.endCount = 0;
                StartActivity(typeof(events));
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

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
    }
}
