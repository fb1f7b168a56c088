// Stand-in for the app's push registration (Google Cloud Messaging through an Azure notification hub), a sign-in-like
// service that can't be reached here: registering does nothing, and no notification ever arrives.
using Android.Content;

namespace lorveNix
{
    public static class PushHandlerService
    {
        public static void Initialize(Context context) { }

        public static void Register(Context context) { }
    }
}
