// Starts LanmeNix on the stand-in device over a fresh copy of the tests' server data, and reads the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.Host;
using Android.Views;
using Newtonsoft.Json.Linq;
using Xunit;

namespace lorveNix.Tests
{
    static class App
    {
        public static string DataFolder { get; private set; }

        static void FreshData()
        {
            // A new folder on every call, so files deleted by Fail in one launch never reach the
            // next launch, even within one test.
            DataFolder = Path.Combine(Path.GetTempPath(), "lanmenix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "testdata")))
                File.Copy(file, Path.Combine(DataFolder, Path.GetFileName(file)));
            // Set after the copy, so the variable only ever names a folder that already holds
            // every file.
            Environment.SetEnvironmentVariable("LANMENIX_DATA", DataFolder);
        }

        // From the launcher icon, at a known position and with the network on.
        public static void Launch()
        {
            FreshData();
            // main keeps the position in static fields, which outlive a launch; without this reset
            // one test's fix would carry into the next.
            main._currentLatitude = 0;
            main._currentLongitude = 0;
            Device.Launch(typeof(splashActivity).Assembly);
        }

        // Straight to a screen, as `am start` does.
        public static void Start(string activity, params string[] extras)
        {
            FreshData();
            Dictionary<string, string> map = new Dictionary<string, string>();
            // Extras come as name, value pairs; an odd count makes extras[i + 1] throw on the last
            // name.
            for (int i = 0; i < extras.Length; i += 2)
                map[extras[i]] = extras[i + 1];
            Device.Start(typeof(splashActivity).Assembly, activity, map);
        }

        public static string Screen
        {
            get { return Device.Screen(); }
        }

        public static string Title
        {
            // Gives an empty string, not null, when no "== ... ==" line is on screen.
            get { return Regex.Match(Screen, "^== (.*) ==").Groups[1].Value; }
        }

        // The rows of the list on screen, as the screen shows them ("a | b | c").
        public static List<string> Rows
        {
            get
            {
                // Multiline makes ^ and $ match each line. A line such as "#0 (header/footer):
                // ..." has no colon right after the number, so header and footer never count as
                // rows.
                return Regex.Matches(Screen, @"^  +#\d+: (.*)$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            }
        }

        // The server fails every call to that custom API or table from now on (its file is gone), as on a dropped connection.
        public static void Fail(string name)
        {
            File.Delete(Path.Combine(DataFolder, name + ".json"));
        }

        // What a failed load leaves: the app still running, its spinner gone and the connection message shown.
        public static void AssertLoadFailed()
        {
            Assert.NotNull(Device.Current);
            Assert.DoesNotContain(Device.OpenDialogs, d => d is ProgressDialog);
            Assert.StartsWith("No internet connection", Device.Toasts.Last());
        }

        // The view with that id in the form (dialog) on screen.
        public static View FormView(int id)
        {
            // The last open dialog that is no spinner; throws if there is none.
            AlertDialog form = (AlertDialog)Device.OpenDialogs.Last(d => !(d is ProgressDialog));
            return ((View)typeof(AlertDialog).GetField("view", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).FindViewById(id);
        }

        // The rows of a table or custom API file of the server's data.
        public static JArray Table(string name)
        {
            // Throws once Fail has deleted that file.
            return JArray.Parse(File.ReadAllText(Path.Combine(DataFolder, name + ".json")));
        }
    }
}
