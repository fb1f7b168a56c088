/*
 * Builds share intents for a named place or deal. One is an email chooser with a subject, body
 * text and, when the given ImageView shows a bitmap, an attached JPEG copy of it. The other is a
 * plain-text share limited to one messaging package. The plain and Deal variants differ only in
 * their text. The attachment is written to one fixed file under the external storage directory, so
 * each share overwrites the previous image.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.IO;
namespace lorveNix
{
    class shareController
    {
        /// <summary>
        /// The method parameters of the same names shadow these static fields, so the share methods
        /// read only their arguments.
        /// </summary>
        public static string checkOutName;
        public static ImageView checkOutImage;
        /// <summary>
        /// Any exception while preparing the attachment is caught, and the chooser still opens with
        /// the text-only email. For example, a drawable that is not a BitmapDrawable fails the cast
        /// and the attachment is skipped.
        /// </summary>
        public void shareinEmail(Activity sender, string checkOutName, ImageView checkOutImage)
        {
            Intent email = new Intent(Android.Content.Intent.ActionSend);
            // Empty recipient arrays leave the To and Cc fields for the user to fill in.
            email.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { ""});
            email.PutExtra(Android.Content.Intent.ExtraCc, new string[] {""});
            email.PutExtra(Android.Content.Intent.ExtraSubject, checkOutName + " - LanmeNix");
            email.PutExtra(Android.Content.Intent.ExtraText, "I am checking out " + checkOutName + " using the LanmeNix App. Have you got any tips or suggestions? This app is awesome, So simple to use and FREE to download.");
            try
            {
                Bitmap _shareimage = null;
                if (checkOutImage.Drawable != null)
                {
                    _shareimage = ((BitmapDrawable)checkOutImage.Drawable).Bitmap;
                }
                if (_shareimage != null)
                {
                    string dirpath = Android.OS.Environment.ExternalStorageDirectory.Path + "/lanmeNix";
                    if (!Directory.Exists(dirpath))
                    {
                        Directory.CreateDirectory(dirpath);
                    }
                    var filePath = dirpath + "/shareLanmeNix.jpg";
                    // FileMode.Create truncates an existing file, replacing the image from the
                    // previous share.
                    var stream = new FileStream(filePath, FileMode.Create);
                    // 100 is the top of the 0 to 100 quality range that Compress accepts.
                    _shareimage.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                    stream.Flush();
                    stream.Close();
                    _shareimage.Dispose();
                    // A type is set only when an image is attached; the text-only email carries
                    // none.
                    email.SetType("*/*");
                    // A file URI pointing at the image just written.
                    email.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(dirpath + "/" + "shareLanmeNix.jpg")));
                }
            }
            catch { }
            if (email != null)
            {
                sender.StartActivity(Intent.CreateChooser(email, "Choose an Email client :"));
            }
            else
            {
                Toast.MakeText(sender, "Email not setup", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// SetPackage limits the intent to one app. ResolveActivity returns null when no activity
        /// in that package handles it, and the toast is shown instead.
        /// </summary>
        public void shareinWhatssApp(Activity sender, string checkOutName)
        {
            Intent sharingIntent = new Intent(Android.Content.Intent.ActionSend);
            sharingIntent.SetType("text/plain");
            sharingIntent.SetPackage("com.whatsapp");
            if (sharingIntent.ResolveActivity(sender.PackageManager) != null)
            {
                sharingIntent.PutExtra(Intent.ExtraText, "I am checking out " + checkOutName + " using the LanmeNix App. Have you got any tips or suggestions? This app is awesome, So simple to use and FREE to download.");
                sender.StartActivity(Intent.CreateChooser(sharingIntent, "Share with"));
            }
            else
            {
                Toast.MakeText(sender, "WhatsApp not Installed", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Same steps as shareinEmail, with the deal wording in the body.
        /// </summary>
        public void shareinEmailDeal(Activity sender, string checkOutName, ImageView checkOutImage)
        {
            Intent email = new Intent(Android.Content.Intent.ActionSend);
            email.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { "" });
            email.PutExtra(Android.Content.Intent.ExtraCc, new string[] { "" });
            email.PutExtra(Android.Content.Intent.ExtraSubject, checkOutName + " - LanmeNix");
            email.PutExtra(Android.Content.Intent.ExtraText, "This Deal is shown in LanmeNix App\n" + checkOutName + " ");
            try
            {
                Bitmap _shareimage = null;
                if (checkOutImage.Drawable != null)
                {
                    _shareimage = ((BitmapDrawable)checkOutImage.Drawable).Bitmap;
                }
                if (_shareimage != null)
                {
                    string dirpath = Android.OS.Environment.ExternalStorageDirectory.Path + "/lanmeNix";
                    if (!Directory.Exists(dirpath))
                    {
                        Directory.CreateDirectory(dirpath);
                    }
                    var filePath = dirpath + "/shareLanmeNix.jpg";
                    var stream = new FileStream(filePath, FileMode.Create);
                    _shareimage.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                    stream.Flush();
                    stream.Close();
                    _shareimage.Dispose();
                    email.SetType("*/*");
                    email.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(dirpath + "/" + "shareLanmeNix.jpg")));
                }
            }
            catch { }
            if (email != null)
            {
                sender.StartActivity(Intent.CreateChooser(email, "Choose an Email client :"));
            }
            else
            {
                Toast.MakeText(sender, "Email not setup", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Same steps as shareinWhatssApp, with the deal wording.
        /// </summary>
        public void shareinWhatssAppDeal(Activity sender, string checkOutName)
        {
            Intent sharingIntent = new Intent(Android.Content.Intent.ActionSend);
            sharingIntent.SetType("text/plain");
            sharingIntent.SetPackage("com.whatsapp");
            if (sharingIntent.ResolveActivity(sender.PackageManager) != null)
            {
                sharingIntent.PutExtra(Intent.ExtraText, "This Deal is shown in LanmeNix App\n" + checkOutName + " ");
                sender.StartActivity(Intent.CreateChooser(sharingIntent, "Share with"));
            }
            else
            {
                Toast.MakeText(sender, "WhatsApp not Installed", ToastLength.Short).Show();
            }
        }
    }
}
