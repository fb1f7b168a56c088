using Android.App;
using Android.Content;
using Android.Net;
using Android.Widget;

namespace lorveNix
{
    //checks the connection and tells the user about it
    public class checkInternet
    {
        //whether the connectivity service named has a connected network
        public bool isInetPerfect(Context context, string connectivityService)
        {
            ConnectivityManager connectivity = (ConnectivityManager)context.GetSystemService(connectivityService);
            NetworkInfo network = connectivity.ActiveNetworkInfo;
            return network != null && network.IsConnected;
        }

        public void showMsgInternet(Activity activity)
        {
            showMsg(activity, "No internet connection. Please check your connection and try again.");
        }

        public void showMsg(Activity activity, string message)
        {
            Toast.MakeText(activity, message, ToastLength.Long).Show();
        }
    }
}
