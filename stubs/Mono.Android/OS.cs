// Stand-in for Android.OS: bundles, AsyncTask (run in order on the one thread), build and storage values of the device.
using System;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public interface IParcelable { }

    public interface IBinder { }

    public abstract class AsyncTask : Java.Lang.Object
    {
        protected virtual void OnPreExecute() { }

        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms);

        protected virtual void OnPostExecute(Java.Lang.Object result) { }

        /// <summary>
        /// Returns only after OnPostExecute has run, whereas Android returns at once and runs
        /// DoInBackground on a worker thread.
        /// </summary>
        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            OnPreExecute();
            OnPostExecute(DoInBackground(@params));
            return this;
        }
    }

    public static class Build
    {
        public static readonly string Manufacturer = "unknown";
        public static readonly string Model = "LanmeNix Host";
        public static readonly string Device = "generic";

        public static class VERSION
        {
            public static readonly string Release = "4.4.2";
        }
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory
        {
            get { return new Java.IO.File(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lanmenix-sdcard")); }
        }
    }
}
