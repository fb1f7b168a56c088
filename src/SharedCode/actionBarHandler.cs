using Android.App;
using Android.Widget;

namespace lorveNix
{
    //puts the app's title bar (custom_titlebar) on the activity's action bar, showing the activity's current title
    public class actionBarHandler
    {
        public actionBarHandler(Activity activity)
        {
            ActionBar bar = activity.ActionBar;
            bar.SetDisplayShowTitleEnabled(false);
            bar.SetDisplayShowCustomEnabled(true);
            bar.SetCustomView(Resource.Layout.custom_titlebar);
            bar.CustomView.FindViewById<TextView>(Resource.Id.titlashopcategoryview).Text = activity.Title;
        }
    }
}
