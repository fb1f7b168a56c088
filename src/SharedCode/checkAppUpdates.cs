/*
 * Constructing a checkAppUpdates starts an async check that returns to the caller at its first
 * await, so the caller neither waits nor learns the result. The check posts the platform to
 * appversionapi, takes the first version returned and compares it as text with the installed
 * VersionName. Any difference, older or newer, shows a dialog whose UPDATE button opens the store
 * page for this package name. Any exception ends the check with nothing shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;

namespace lorveNix
{
    //compares the installed version with the one the server gives and, when they differ, offers the store page
    public class checkAppUpdates
    {
        public checkAppUpdates(Activity activity)
        {
            checkVersion(activity);
        }

        /// <summary>
        /// Being async void, it returns nothing to await, so its exceptions can only be handled in
        /// its own catch.
        /// </summary>
        private async void checkVersion(Activity activity)
        {
            try
            {
                string installed = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;
                var versions = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_APP_VERSION>>("appversionapi", HttpMethod.Post,
                    new Dictionary<string, string> { { "platform", "android" } });
                // An empty reply or an equal string shows nothing; 1.2 against 1.2.0 differ as
                // strings, so the dialog would show.
                if (versions.Count() == 0 || versions.First().version == installed)
                {
                    return;
                }
                new AlertDialog.Builder(activity)
                    .SetTitle("Update available")
                    .SetMessage("LanmeNix " + versions.First().version + " is available.")
                    .SetPositiveButton("UPDATE", delegate
                    {
                        activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + activity.PackageName)));
                    })
                    .SetNegativeButton("LATER", delegate { })
                    .Show();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Maps the reply's version field by name.
    /// </summary>
    [DataContract(Name = "appversionapi")]
    public class T_MAS_APP_VERSION
    {
        [DataMember(Name = "version")]
        public string version { get; set; }
    }
}
