/*
 * Enforces an app-wide restart rule across screen lifecycles, and also saves and reads two string
 * values. It keeps two boolean flags, APPRESUME and APPBACKPRESS, in a private shared-preferences
 * file, and the string values go in the default shared preferences. Screens create a fresh
 * instance in each lifecycle callback, and every instance sees the same state because the flags
 * live in preferences. onPause sets APPRESUME and onBack sets APPBACKPRESS. When a screen resumes
 * with APPRESUME set and no back press recorded since the last onCreate, onResume finishes it and
 * restarts at splashActivity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Data;
using Android.Preferences;

namespace lorveNix
{
    public class resumeService
    {

        /// <summary>
        /// Being readonly, this can only be assigned in the constructor; it stays null if
        /// GetSharedPreferences throws there.
        /// </summary>
        private readonly ISharedPreferences mPrefs;
        private const string SHARED_PREFERENCES = "seeSharedPrefrences";
        public static object backClass = null;
        public enum viewActivites { EOALLREST, EOFINEDINE }
        public static viewActivites viewActivity;
        public Context _targetActivity;
        public static Activity _touchActivity;
        private ConnectionChangeReceiver CCR = null;
        public static bool _resumeValue = false;
        public static bool _backValue = false;

        public resumeService(Context _activity)
        {
            try
            {
                _targetActivity = _activity;
                mPrefs = _targetActivity.GetSharedPreferences(SHARED_PREFERENCES, FileCreationMode.Private);
            }
            catch { }
        }

        /// <summary>
        /// The back flag lets the screen that becomes visible next skip the restart in onResume; it
        /// stays true until some screen's onCreate clears it.
        /// </summary>
        public void onBack()
        {
            activityResumed("FALSE");
            activityPaused("FALSE");
            activityBack("TRUE");
            setBackPress(true);
        }


        public void onStop()
        {
        }

        /// <summary>
        /// For example, after the app goes to the background and comes back, APPRESUME is true and
        /// APPBACKPRESS false, so this screen finishes and the splash screen starts.
        /// </summary>
        public void onResume()
        {
            if (getResume() && !getBackPress())
            {
                ((Activity)_targetActivity).Finish();
                // Clearing APPRESUME before launching means one pause triggers at most one
                // restart.
                setResume(false);
                Intent intent = new Intent();
                intent.SetClass(_targetActivity, typeof(splashActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.AddFlags(ActivityFlags.NewTask);
                _targetActivity.StartActivity(intent);

            }

        }

        public void onPause()
        {
            setResume(true);
        }
        /// <summary>
        /// Moving forward to a new screen pauses the old one, so clearing both flags here keeps
        /// that move from counting as a return from the background.
        /// </summary>
        public void onCreate()
        {
            setResume(false);
            setBackPress(false);
        }
        private void setResume(bool _value)
        {
            var editor = mPrefs.Edit();
            editor.PutBoolean("APPRESUME", _value);
            editor.Commit();
        }
        private bool getResume()
        {
            return mPrefs.GetBoolean("APPRESUME", false);
        }
        private void setBackPress(bool _value)
        {
            var editor = mPrefs.Edit();
            editor.PutBoolean("APPBACKPRESS", _value);
            editor.Commit();
        }
        private bool getBackPress()
        {
            return mPrefs.GetBoolean("APPBACKPRESS", false);
        }
        public string isActivityVisible()
        {
            return "FALSE";
        }
        public void activityResumed(string inStr) { }
        public void activityPaused(string inStr) { }
        public void activityStart(string inStr) { }
        public void activityStop(string inStr) { }
        public void activityBack(string inStr) { }
        /// <summary>
        /// This store is separate from mPrefs. Remove and PutString in the same editor leave only
        /// the new value under GFID.
        /// </summary>
        public void GFID(string inStr)
        {
            ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit();
            editor.Remove("GFID");
            editor.PutString("GFID", inStr);
            editor.Commit();
        }
        public void GFNOTIFYDT(DateTime inDT)
        {
            ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit();
            editor.Remove("GFNOTIFYDT");
            // DateTime.ToString() formats with the current culture, so the stored text depends on
            // the device locale.
            editor.PutString("GFNOTIFYDT", inDT.ToString());
            editor.Commit();
        }

        public void resumeActivity() { }

        public string _activityResumed()
        {
            return "FALSE";
        }

        public string _activityPaused()
        {
            return "FALSE";
        }

        public string _activityStart()
        {
            return "FALSE";
        }

        public string _activityStop()
        {
            return "FALSE";
        }

        public string _activityBack()
        {
            return "FALSE";
        }

        /// <summary>
        /// Gives "NA" when nothing is stored or when reading preferences throws.
        /// </summary>
        public string _GFID()
        {
            try
            {
                ISharedPreferences _mPrefs = PreferenceManager.GetDefaultSharedPreferences(_targetActivity);
                return _mPrefs.GetString("GFID", "NA");
            }
            catch
            {
                return "NA";
            }
        }
        public string _GFNOTIFYDT()
        {
            try
            {
                ISharedPreferences _mPrefs = PreferenceManager.GetDefaultSharedPreferences(_targetActivity);
                return _mPrefs.GetString("GFNOTIFYDT", "NA");
            }
            catch
            {
                return "NA";
            }
        }
    }
}
