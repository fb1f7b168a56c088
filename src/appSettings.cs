/*
 * Two AsyncTask helpers that put up a modal spinner dialog for the calling context. OnPreExecute
 * shows the dialog on the UI thread, DoInBackground finishes at once, and OnPostExecute dismisses
 * it. activitySpinner builds its dialog from the static title and text fields, which other screens
 * also read to show an identical dialog themselves; loadingAsyncClass takes its message per
 * instance. Both swallow every exception around showing and dismissing.
 */
using System;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Graphics;
using UrlImageViewHelper;
using System.Net.Http;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;

namespace lorveNix
{
    //show spinner
    public class activitySpinner : AsyncTask
    {
        //context
        Android.Content.Context _context;

        //progress dialog
        Android.App.ProgressDialog _progDialog;

        //print loading message
        public static string _loadingText = "FETCHING DATA PLEASE WAIT...";

        //title
        public static string _loadingTitle = "";

        //constructor
        public activitySpinner(Android.Content.Context context)
        {
            _context = context;
        }

        //on pre execute
        protected override void OnPreExecute()
        {
            base.OnPreExecute();
            try
            {
                // The final true makes the dialog indeterminate. If Show throws, the catch leaves
                // _progDialog null, and the later Dismiss throws into its own empty catch instead
                // of crashing.
                _progDialog = ProgressDialog.Show(_context, _loadingTitle, _loadingText, true);
            }
            catch
            { }
        }

        //do in background
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            // No background work is done here. The boxed true is handed to OnPostExecute, which
            // does not look at it, so the dialog closes as soon as the task completes.
            return true;
        }

        //on post execute
        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);
            try
            {
                _progDialog.Dismiss();
            }
            catch
            { }
        }

    }

    //loading class for async
    public class loadingAsyncClass : AsyncTask
    {
        //context
        Android.Content.Context _context;

        //progress dialog
        Android.App.ProgressDialog pg;

        //success msg
        string _successMessage;

        //wait msg
        string _waitMessage;

        //print loading message
        public string loadingText;

        //constructor
        public loadingAsyncClass(Android.Content.Context context, string waitMsg)
        {
            _context = context;
            _waitMessage = waitMsg;
        }

        //on pre execute
        protected override void OnPreExecute()
        {
            base.OnPreExecute();
            try
            {
                // A fresh dialog is built on each run, using the spinner style with the message
                // given to the constructor.
                pg = new ProgressDialog(_context);
                pg.SetMessage(_waitMessage);
                pg.SetProgressStyle(ProgressDialogStyle.Spinner);
                pg.Show();
            }
            catch
            { }
        }

        //do in background
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            return true;
        }

        //on post execute
        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);
            try
            {
                // pg is null here when construction or Show failed above, and the empty catch
                // absorbs the resulting exception.
                pg.Dismiss();
            }
            catch
            { }
        }

    }

}
