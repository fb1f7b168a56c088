using Android.App;

namespace lorveNix
{
    //the activity's action bar shows its title, as Android's action bar does: the title the activity has, also when it sets it later
    public class actionBarHandler
    {
        public actionBarHandler(Activity activity)
        {
            activity.ActionBar.SetDisplayShowTitleEnabled(true);
        }
    }
}
