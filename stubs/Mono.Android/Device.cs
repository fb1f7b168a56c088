// Stand-in for the Android device and its system: the activity stack and lifecycle, services, dialogs and toasts,
// intents handed to other apps, shared preferences, the network switch and location fixes. Everything runs on the
// caller's thread; work the system would post for later runs when the current step has returned.
// The public members are the host's controls: what a user, or the device, does to the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android.Host
{
    public static class Device
    {
        /// <summary>
        /// Every run reports a 720 by 1280 screen at density 2, whatever the real display is.
        /// </summary>
        internal static readonly Android.Content.Res.Resources resources = new Android.Content.Res.Resources
        {
            DisplayMetrics = new Android.Util.DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2f }
        };
        /// <summary>
        /// A fixed id, the same on every run, where a real device has its own.
        /// </summary>
        internal const string androidId = "9d1d7f4c2a6b5e30";
        internal static string packageName = "";
        internal static string versionName = "";
        internal static bool online = true;
        internal static Location fix;
        internal static readonly List<ILocationListener> locationListeners = new List<ILocationListener>();

        static Assembly app;
        static string appDirectory;
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<int, string> idNames = new Dictionary<int, string>();
        static readonly Dictionary<int, string> layouts = new Dictionary<int, string>();
        static readonly Dictionary<string, int> drawables = new Dictionary<string, int>();
        static readonly List<Activity> stack = new List<Activity>();
        static readonly Dictionary<Activity, Stage> stages = new Dictionary<Activity, Stage>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly Queue<Action> pending = new Queue<Action>();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();
        static readonly List<string> toasts = new List<string>();
        static readonly List<Intent> otherApps = new List<Intent>();
        static int toastsShown, intentsShown, startId;
        static bool inBackground;

        enum Stage { Created, Started, Resumed, Paused, Stopped }

        // ---- what the host reads ----

        public static Activity Current
        {
            get { return stack.Count > 0 ? stack[stack.Count - 1] : null; }
        }

        public static IList<Activity> Activities
        {
            get { return stack.ToList(); }
        }

        public static IList<string> Toasts
        {
            get { return toasts.ToList(); }
        }

        public static IList<Intent> IntentsToOtherApps
        {
            get { return otherApps.ToList(); }
        }

        public static IList<Dialog> OpenDialogs
        {
            get { return dialogs.Where(d => d.context == Current).ToList(); }
        }

        // ---- what the host does ----

        // Installs and starts the app: the activity marked MainLauncher, as tapping its icon does.
        public static void Launch(Assembly application)
        {
            Reset(application);
            Type launcher = application.GetTypes().First(t => IsActivity(t) && Attribute(t) != null && Attribute(t).MainLauncher);
            Run(() => StartActivity(null, new Intent(null, launcher).AddFlags(ActivityFlags.NewTask)));
        }

        // Starts an activity of the app by its class name with string extras, as `am start` does.
        public static void Start(Assembly application, string activityName, IDictionary<string, string> extras)
        {
            if (app != application)
                Reset(application);
            Type type = application.GetTypes().FirstOrDefault(t => IsActivity(t) && string.Equals(t.Name, activityName, StringComparison.OrdinalIgnoreCase));
            if (type == null)
                throw new ArgumentException("no activity named " + activityName);
            Intent intent = new Intent(null, type).AddFlags(ActivityFlags.NewTask);
            foreach (KeyValuePair<string, string> extra in extras)
                intent.PutExtra(extra.Key, extra.Value);
            Run(() => StartActivity(null, intent));
        }

        // Taps the view with that id name or that text (the innermost view that listens for it, or a parent that does).
        public static void Tap(string idOrText)
        {
            View view = Find(idOrText, v => true);
            View target = view;
            while (target != null && !target.Tappable)
                target = target.parent;
            if (target == null)
                throw new InvalidOperationException("'" + idOrText + "' does nothing when tapped");
            Run(target.PerformTap);
        }

        // Taps row `position` of the list on screen, counted as the list counts it (header rows first).
        public static void TapRow(int position)
        {
            ListView list = (ListView)Find(null, v => v is ListView);
            if (position < 0 || position >= list.RowCount)
                throw new ArgumentOutOfRangeException("position", "the list has " + list.RowCount + " rows");
            Run(() => list.PerformItemClick(position));
        }

        // Scrolls the list on screen to its last row.
        public static void ScrollToEnd()
        {
            ListView list = (ListView)Find(null, v => v is ListView);
            Run(list.ScrollToEnd);
        }

        public static void TypeText(string id, string text)
        {
            EditText field = (EditText)Find(id, v => v is EditText);
            field.Text = text;
        }

        // Picks an item of a spinner, by its text or its position.
        public static void Pick(string id, string item)
        {
            Spinner spinner = (Spinner)Find(id, v => v is Spinner);
            int position;
            for (position = 0; position < spinner.Adapter.Count; position++)
                if (spinner.Adapter.GetItem(position).ToString() == item)
                    break;
            if (position == spinner.Adapter.Count && !int.TryParse(item, out position))
                throw new ArgumentException("'" + item + "' is not an item of " + id);
            spinner.SetSelection(position);
        }

        public static void PickDate(string id, DateTime date)
        {
            DatePicker picker = (DatePicker)Find(id, v => v is DatePicker);
            picker.Init(date.Year, date.Month - 1, date.Day, null);
        }

        // Presses a button of the topmost open dialog that has one with that text.
        public static void Press(string button)
        {
            foreach (Dialog dialog in Enumerable.Reverse(OpenDialogs))
            {
                AlertDialog alert = dialog as AlertDialog;
                if (alert == null)
                    continue;
                for (int i = 0; i < alert.buttons.Count; i++)
                {
                    KeyValuePair<string, EventHandler<DialogClickEventArgs>> b = alert.buttons[i];
                    if (string.Equals(b.Key, button, StringComparison.OrdinalIgnoreCase))
                    {
                        Run(delegate
                        {
                            if (b.Value != null)
                                b.Value(alert, new DialogClickEventArgs(-1 - i));
                            alert.Dismiss();
                        });
                        return;
                    }
                }
            }
            throw new InvalidOperationException("no open dialog has a button '" + button + "'");
        }

        // Follows a link shown in a WebView (the one with that id, or the only one).
        public static void FollowLink(string webViewId, string url)
        {
            WebView web = (WebView)Find(webViewId, v => v is WebView);
            Run(delegate
            {
                if (web.client == null || !web.client.ShouldOverrideUrlLoading(web, url))
                    web.LoadUrl(url);
            });
        }

        // The back key: closes an open alert, else goes to the activity.
        public static void Back()
        {
            Dialog alert = OpenDialogs.LastOrDefault(d => !(d is ProgressDialog));
            if (alert != null)
            {
                alert.Cancel();
                return;
            }
            Activity top = Current;
            if (top != null)
                Run(top.OnBackPressed);
        }

        // The home key: the app goes to the background.
        public static void Home()
        {
            Run(delegate
            {
                inBackground = true;
                if (Current != null)
                {
                    Pause(Current);
                    Stop(Current);
                }
            });
        }

        // The app is brought back from the background.
        public static void Return()
        {
            Run(delegate
            {
                inBackground = false;
                if (Current != null)
                    Bring(Current);
            });
        }

        // A location fix, as an emulator's `geo fix` gives.
        public static void Fix(double latitude, double longitude)
        {
            fix = new Location(LocationManager.GpsProvider) { Latitude = latitude, Longitude = longitude };
            Run(delegate
            {
                foreach (ILocationListener listener in locationListeners.ToList())
                    listener.OnLocationChanged(fix);
            });
        }

        public static void Network(bool on)
        {
            online = on;
        }

        // ---- the screen ----

        public static string Screen()
        {
            StringBuilder s = new StringBuilder();
            Activity top = Current;
            if (top == null)
                s.AppendLine("(no activity)");
            else
            {
                s.AppendLine("== " + ShownTitle(top) + " ==  [" + top.GetType().Name + "]" + (inBackground ? "  (in the background)" : ""));
                if (top.content != null)
                    Print(top.content, s, "");
                foreach (Dialog dialog in OpenDialogs)
                {
                    AlertDialog alert = dialog as AlertDialog;
                    s.AppendLine("-- " + (dialog is ProgressDialog ? "progress" : "dialog") + (string.IsNullOrEmpty(alert.title) ? "" : ": " + alert.title) + " --");
                    if (!string.IsNullOrEmpty(alert.message))
                        s.AppendLine("  " + alert.message.Replace("\r\n", "\n").TrimEnd('\n').Replace("\n", "\n  "));
                    if (alert.view != null)
                        Print(alert.view, s, "  ");
                    if (alert.buttons.Count > 0)
                        s.AppendLine("  " + string.Join(" ", alert.buttons.Select(b => "[" + b.Key + "]")));
                }
            }
            for (; toastsShown < toasts.Count; toastsShown++)
                s.AppendLine("toast: " + toasts[toastsShown]);
            for (; intentsShown < otherApps.Count; intentsShown++)
                s.AppendLine("to another app: " + otherApps[intentsShown]);
            return s.ToString();
        }

        static string ShownTitle(Activity activity)
        {
            return activity.ActionBar.showTitle ? activity.Title : "";
        }

        static void Print(View view, StringBuilder s, string indent)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string id = view.Id != 0 && idNames.ContainsKey(view.Id) ? "[" + idNames[view.Id] + "] " : "";
            if (view is ListView)
            {
                ListView list = (ListView)view;
                s.AppendLine(indent + id + "list of " + list.RowCount + " rows:");
                for (int p = 0; p < list.RowCount; p++)
                    s.AppendLine(indent + "  #" + p + (list.IsAdapterRow(p) ? ": " : " (header/footer): ") + string.Join(" | ", Leaves(list.RowView(p))));
                return;
            }
            string line = Describe(view);
            if (line != null)
                s.AppendLine(indent + id + line);
            else if (view.Tappable && id != "")
                s.AppendLine(indent + id + "(tap)");
            ViewGroup group = view as ViewGroup;
            if (group != null && !(view is DatePicker) && !(view is WebView))
                foreach (View child in group.children)
                    Print(child, s, indent);
        }

        static string Describe(View view)
        {
            if (view is EditText)
                return "edit: \"" + ((EditText)view).Text + "\"";
            if (view is Button)
                return "button: " + ((Button)view).Text;
            if (view is TextView)
                return ((TextView)view).Text == "" ? null : ((TextView)view).Text.Replace("\r\n", "\n").Replace("\n", " / ");
            if (view is ImageView)
                return ((ImageView)view).shown == null ? null : (view is ImageButton ? "image button: " : "image: ") + ((ImageView)view).shown;
            if (view is WebView)
                return "web: " + ((WebView)view).Url;
            if (view is Spinner)
            {
                Spinner spinner = (Spinner)view;
                if (spinner.Adapter == null)
                    return "spinner";
                List<string> items = new List<string>();
                for (int i = 0; i < spinner.Adapter.Count; i++)
                    items.Add(spinner.Adapter.GetItem(i).ToString());
                return "spinner: " + spinner.SelectedItem + "  {" + string.Join("|", items) + "}";
            }
            if (view is DatePicker)
            {
                DatePicker picker = (DatePicker)view;
                return "date: " + new DateTime(picker.Year, picker.Month + 1, picker.DayOfMonth).ToString("yyyy-MM-dd");
            }
            return null;
        }

        static IEnumerable<string> Leaves(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            string line = Describe(view);
            if (line != null)
                yield return line;
            ViewGroup group = view as ViewGroup;
            if (group != null && !(view is DatePicker) && !(view is WebView))
                foreach (View child in group.children)
                    foreach (string leaf in Leaves(child))
                        yield return leaf;
        }

        // ---- the system's part ----

        static void Reset(Assembly application)
        {
            app = application;
            appDirectory = Path.GetDirectoryName(application.Location);
            stack.Clear();
            stages.Clear();
            services.Clear();
            pending.Clear();
            dialogs.Clear();
            preferences.Clear();
            locationListeners.Clear();
            fix = null;
            online = true;
            inBackground = false;
            toastsShown = toasts.Count;
            intentsShown = otherApps.Count;
            ReadResources();
            XDocument manifest = XDocument.Load(Path.Combine(appDirectory, "Properties", "AndroidManifest.xml"));
            XNamespace android = "http://schemas.android.com/apk/res/android";
            packageName = (string)manifest.Root.Attribute("package");
            versionName = (string)manifest.Root.Attribute(android + "versionName");
        }

        static void ReadResources()
        {
            ids.Clear();
            idNames.Clear();
            layouts.Clear();
            drawables.Clear();
            Android.Runtime.ResourceDesignerAttribute designer = app.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
            Type resource = app.GetType(designer.FullName);
            foreach (Type kind in resource.GetNestedTypes())
                foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    int value = (int)field.GetValue(null);
                    if (kind.Name == "Id")
                    {
                        ids[field.Name] = value;
                        idNames[value] = field.Name;
                    }
                    else if (kind.Name == "Layout")
                        layouts[value] = field.Name;
                    else if (kind.Name == "Drawable")
                        drawables[field.Name] = value;
                }
        }

        static bool IsActivity(Type t)
        {
            return typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract;
        }

        static ActivityAttribute Attribute(Type t)
        {
            return t.GetCustomAttribute<ActivityAttribute>();
        }

        internal static string ResourceName(int resId)
        {
            if (resId == Android.Resource.Drawable.BtnStar)
                return "btn_star";
            return drawables.FirstOrDefault(d => d.Value == resId).Key;
        }

        // Runs one step of the host on the app's thread, then whatever the system posted meanwhile.
        // A step that throws is the app crashing: the system then clears it away.
        static void Run(Action step)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            // Unlike an Android looper, which queues a posted callback, this context runs it at
            // once on the caller's thread.
            SynchronizationContext.SetSynchronizationContext(new AppThread());
            try
            {
                step();
                while (pending.Count > 0 && AppThread.failure == null)
                    pending.Dequeue()();
                if (AppThread.failure != null)
                    throw AppThread.failure;
            }
            catch (Exception e)
            {
                pending.Clear();
                stack.Clear();
                stages.Clear();
                dialogs.Clear();
                services.Clear();
                locationListeners.Clear();
                throw new AppStoppedException(e);
            }
            finally
            {
                AppThread.failure = null;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        // The app's one thread: what is posted to it runs at once; what it throws there (an async void method's failure)
        // stops the app when the step ends.
        sealed class AppThread : SynchronizationContext
        {
            internal static Exception failure;

            /// <summary>
            /// Post does not defer: the callback runs before Post returns, so code after a post
            /// sees its effects already done.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { Send(d, state); }

            public override void Send(SendOrPostCallback d, object state)
            {
                try
                {
                    d(state);
                }
                catch (Exception e)
                {
                    if (failure == null)
                        failure = e;
                }
            }
        }

        internal static void Post(Action action)
        {
            pending.Enqueue(action);
        }

        internal static void StartActivity(Context from, Intent intent)
        {
            if (intent.Component == null)
            {
                otherApps.Add(intent);
                return;
            }
            Post(() => Open(intent));
        }

        static void Open(Intent intent)
        {
            // CLEAR_TOP (standard launch mode): an instance already in the stack goes with everything above it, and a new one is made
            List<Activity> cleared = new List<Activity>();
            Activity existing = stack.LastOrDefault(a => a.GetType() == intent.Component);
            if ((intent.Flags & ActivityFlags.ClearTop) != 0 && existing != null)
                cleared = stack.Skip(stack.IndexOf(existing)).Reverse().ToList();
            Activity previous = Current;
            if (previous != null)
                Pause(previous);
            Activity activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            ActivityAttribute attribute = Attribute(intent.Component);
            activity.Title = attribute != null ? attribute.Label : "";
            stack.Add(activity);
            stages[activity] = Stage.Created;
            activity.PerformCreate();
            if (!activity.finishing)
            {
                Bring(activity);
                if (previous != null && stages.ContainsKey(previous))
                    Stop(previous);
            }
            foreach (Activity gone in cleared)
                Destroy(gone);
        }

        internal static void Finish(Activity activity)
        {
            activity.finishing = true;
            Post(delegate
            {
                if (!stages.ContainsKey(activity))
                    return;
                bool wasTop = activity == Current;
                Destroy(activity);
                // the one now on top comes back after the starts already asked for, which go above it
                if (wasTop)
                    Post(delegate
                    {
                        if (Current != null && !Current.finishing && !inBackground)
                            Bring(Current);
                    });
            });
        }

        static void Pause(Activity activity)
        {
            if (stages[activity] == Stage.Resumed)
            {
                stages[activity] = Stage.Paused;
                activity.PerformPause();
            }
        }

        static void Stop(Activity activity)
        {
            if (stages[activity] == Stage.Started || stages[activity] == Stage.Paused)
            {
                stages[activity] = Stage.Stopped;
                activity.PerformStop();
            }
        }

        static void Bring(Activity activity)
        {
            if (stages[activity] == Stage.Stopped)
            {
                activity.PerformRestart();
                stages[activity] = Stage.Created;
            }
            if (stages[activity] == Stage.Created)
            {
                stages[activity] = Stage.Started;
                activity.PerformStart();
            }
            if (stages[activity] == Stage.Started || stages[activity] == Stage.Paused)
            {
                stages[activity] = Stage.Resumed;
                activity.PerformResume();
            }
        }

        static void Destroy(Activity activity)
        {
            Pause(activity);
            Stop(activity);
            stack.Remove(activity);
            stages.Remove(activity);
            dialogs.RemoveAll(d => d.context == activity);
            activity.PerformDestroy();
        }

        internal static void StartService(Intent intent)
        {
            Post(delegate
            {
                Service service;
                if (!services.TryGetValue(intent.Component, out service))
                {
                    service = (Service)Activator.CreateInstance(intent.Component);
                    services[intent.Component] = service;
                    service.OnCreate();
                }
                service.OnStart(intent, ++startId);
            });
        }

        internal static bool StopService(Intent intent)
        {
            Service service;
            if (!services.TryGetValue(intent.Component, out service))
                return false;
            services.Remove(intent.Component);
            // The service is dropped from the map at once, but its OnDestroy runs only after the
            // current step returns.
            Post(service.OnDestroy);
            return true;
        }

        internal static void ShowDialog(Dialog dialog)
        {
            dialogs.Remove(dialog);
            dialogs.Add(dialog);
        }

        internal static void HideDialog(Dialog dialog)
        {
            dialogs.Remove(dialog);
        }

        internal static void ShowToast(string text)
        {
            toasts.Add(text);
        }

        internal static ISharedPreferences Preferences(string name)
        {
            SharedPreferences prefs;
            if (!preferences.TryGetValue(name, out prefs))
                preferences[name] = prefs = new SharedPreferences();
            return prefs;
        }

        sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
        {
            readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public ISharedPreferencesEditor Edit() { return this; }

            public bool GetBoolean(string key, bool defValue)
            {
                object value;
                return values.TryGetValue(key, out value) ? (bool)value : defValue;
            }

            public string GetString(string key, string defValue)
            {
                object value;
                return values.TryGetValue(key, out value) ? (string)value : defValue;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                values[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                values[key] = value;
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                values.Remove(key);
                return this;
            }

            /// <summary>
            /// Changes already took effect when each Put ran and live only in memory until the next
            /// Reset; Android holds an editor's changes until commit and writes them to a file.
            /// </summary>
            public bool Commit() { return true; }
        }

        // ---- layouts ----

        static readonly Dictionary<string, Type> viewTypes = new[]
        {
            typeof(View), typeof(LinearLayout), typeof(RelativeLayout), typeof(TableLayout), typeof(TableRow),
            typeof(TextView), typeof(Button), typeof(EditText), typeof(ImageView), typeof(ImageButton), typeof(Spinner),
            typeof(DatePicker), typeof(ListView), typeof(WebView)
        }.ToDictionary(t => t.Name);

        static readonly XNamespace androidNs = "http://schemas.android.com/apk/res/android";

        internal static View Inflate(Context context, int layout)
        {
            // These two platform layouts give a bare TextView with the platform text1 id and no
            // layout file.
            if (layout == Android.Resource.Layout.SimpleSpinnerItem || layout == Android.Resource.Layout.SimpleListItem1)
                return new TextView(context) { Id = Android.Resource.Id.Text1 };
            // Layouts are read at run time from the .axml files in the Resources/layout folder
            // beside the app's assembly, not from compiled resources.
            string path = Path.Combine(appDirectory, "Resources", "layout", layouts[layout] + ".axml");
            return Build(context, XDocument.Load(path).Root);
        }

        static View Build(Context context, XElement element)
        {
            // Only the view types in the table above can be built; any other element name throws
            // KeyNotFoundException here, while Android inflates any view class.
            View view = (View)Activator.CreateInstance(viewTypes[element.Name.LocalName], context);
            // An id must already be in the designer's Id class; an id that layout declares with
            // @+id but that is absent there throws KeyNotFoundException.
            string id = (string)element.Attribute(androidNs + "id");
            if (id != null)
                view.Id = ids[id.Substring(id.IndexOf('/') + 1)];
            // Text is taken literally, so a @string reference shows as written rather than
            // resolved as on Android; all other attributes, such as sizes and layout parameters,
            // are ignored.
            string text = (string)element.Attribute(androidNs + "text");
            if (text != null && view is TextView)
                ((TextView)view).Text = text;
            string visibility = (string)element.Attribute(androidNs + "visibility");
            if (visibility == "gone")
                view.Visibility = ViewStates.Gone;
            else if (visibility == "invisible")
                view.Visibility = ViewStates.Invisible;
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Build(context, child));
            return view;
        }

        // The view on screen with that id name or text (open dialogs first), or the first that passes the test when no name is given.
        static View Find(string idOrText, Func<View, bool> test)
        {
            Activity top = Current;
            if (top == null)
                throw new InvalidOperationException("no activity on screen");
            List<View> roots = OpenDialogs.Select(d => (d as AlertDialog).view).Where(v => v != null).Reverse().ToList();
            if (top.content != null)
                roots.Add(top.content);
            foreach (View root in roots)
            {
                View found = Search(root, v => test(v) && (string.IsNullOrEmpty(idOrText) || Names(v, idOrText)));
                if (found != null)
                    return found;
            }
            throw new InvalidOperationException("nothing on screen is '" + idOrText + "'");
        }

        static bool Names(View v, string idOrText)
        {
            if (v.Id != 0 && idNames.ContainsKey(v.Id) && idNames[v.Id] == idOrText)
                return true;
            TextView tv = v as TextView;
            return tv != null && string.Equals(tv.Text.Trim(), idOrText.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static View Search(View view, Func<View, bool> match)
        {
            if (view.Visibility != ViewStates.Visible)
                return null;
            if (match(view))
                return view;
            ListView list = view as ListView;
            ViewGroup group = view as ViewGroup;
            if (group != null)
                foreach (View child in list != null ? list.headers.Concat(list.footers) : group.children)
                {
                    View found = Search(child, match);
                    if (found != null)
                        return found;
                }
            return null;
        }
    }

    // The app threw: on a device, "Unfortunately, LanmeNix has stopped."
    public class AppStoppedException : Exception
    {
        public AppStoppedException(Exception cause) : base("LanmeNix has stopped: " + cause.Message, cause) { }
    }
}
