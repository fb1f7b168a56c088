// Stand-in for Android.Content: contexts, intents and shared preferences; the device's part is done by Android.Host.Device.
using System;
using System.Collections.Generic;
using Android.Host;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";

        public Android.Content.Res.Resources Resources
        {
            get { return Device.resources; }
        }

        public PM.PackageManager PackageManager
        {
            get { return new PM.PackageManager(); }
        }

        public string PackageName
        {
            get { return Device.packageName; }
        }

        public ContentResolver ContentResolver
        {
            get { return new ContentResolver(); }
        }

        public void StartActivity(Intent intent)
        {
            Device.StartActivity(this, intent);
        }

        public void StartActivity(Type type)
        {
            Device.StartActivity(this, new Intent(this, type));
        }

        /// <summary>
        /// Android returns the started service's component, or null when none is found. This stub
        /// always returns an empty ComponentName after handing the intent to the host.
        /// </summary>
        public ComponentName StartService(Intent service)
        {
            Device.StartService(service);
            return new ComponentName();
        }

        public bool StopService(Intent service)
        {
            return Device.StopService(service);
        }

        /// <summary>
        /// Only the connectivity and location names give a manager here; any other name gives null.
        /// Android serves many more system services by name.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name)
        {
            if (name == ConnectivityService)
                return new Android.Net.ConnectivityManager();
            if (name == LocationService)
                return new Android.Locations.LocationManager();
            return null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return Device.Preferences(name);
        }
    }

    public class ComponentName : Java.Lang.Object { }

    public class ContentResolver : Java.Lang.Object { }

    public enum FileCreationMode
    {
        Private = 0
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        NewTask = 0x10000000
    }

    public class Intent : Java.Lang.Object, Android.OS.IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, System.Type type) { Component = type; }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public string Package { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public System.Type Component { get; private set; }

        public IDictionary<string, object> Extras
        {
            get { return extras; }
        }

        public Intent SetClass(Context packageContext, System.Type type)
        {
            Component = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, Android.OS.IParcelable value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return extras.TryGetValue(name, out value) ? value as string : null;
        }

        // The app that takes it: the device has one for each intent the app hands on (the host records them).
        public ComponentName ResolveActivity(Android.Content.PM.PackageManager pm)
        {
            // Android returns null when no installed activity can take the intent. Here a
            // component always comes back.
            return new ComponentName();
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            Intent chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        /// <summary>
        /// Android's Intent.toString gives a form like Intent { act=... dat=... }. This one gives
        /// the action, then data=, type=, package= and each extra as key=value, all
        /// space-separated.
        /// </summary>
        public override string ToString()
        {
            List<string> parts = new List<string>();
            if (Action != null) parts.Add(Action);
            if (Data != null) parts.Add("data=" + Data);
            if (Type != null) parts.Add("type=" + Type);
            if (Package != null) parts.Add("package=" + Package);
            foreach (KeyValuePair<string, object> extra in extras)
            {
                object value = extra.Value is string[] ? "[" + string.Join(", ", (string[])extra.Value) + "]" : extra.Value;
                parts.Add(extra.Key + "=" + (value is Intent ? "{" + value + "}" : value));
            }
            return string.Join(" ", parts);
        }
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        None = 0
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { VersionName = Device.versionName };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; internal set; }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
        {
            return Device.Preferences(context.PackageName + "_preferences");
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                // Only android_id has a value here, taken from the host. Any other setting gives
                // null, where Android returns the stored setting.
                return name == AndroidId ? Device.androidId : null;
            }
        }
    }
}
