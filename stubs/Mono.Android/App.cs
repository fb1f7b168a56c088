// Stand-in for Android.App: activities and services (their lifecycle is driven by Android.Host.Device), the action bar, dialogs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    public class Activity : Context
    {
        internal View content;
        internal bool finishing;
        ActionBar actionBar;
        string title;

        public Intent Intent { get; set; }

        public string Title
        {
            get { return title; }
            set { title = value ?? ""; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(this); }
        }

        public ActionBar ActionBar
        {
            get { return actionBar ?? (actionBar = new ActionBar()); }
        }

        public Window Window
        {
            // Returns a new Window on every read, while an Android activity always hands back its
            // one window.
            get { return new Window(); }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// Always passes a null bundle, so a re-created activity never gets its saved state back as
        /// it would on Android.
        /// </summary>
        internal void PerformCreate() { OnCreate(null); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.Inflate(layoutResID, null);
        }

        public void SetContentView(View view)
        {
            content = view;
        }

        public View FindViewById(int id)
        {
            return content != null ? content.FindViewById(id) : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void Finish()
        {
            Device.Finish(this);
        }

        /// <summary>
        /// Always returns true and ignores the feature; Android reports whether the feature is
        /// supported and throws if content is already set.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return true;
        }

        /// <summary>
        /// Does nothing here; on Android it moves the progress bar in the title.
        /// </summary>
        public void SetProgress(int progress) { }
    }

    public abstract class Service : Context
    {
        public virtual void OnCreate() { }

        public virtual void OnStart(Intent intent, int startId) { }

        public virtual void OnDestroy() { }

        public abstract IBinder OnBind(Intent intent);
    }

    public class ActionBar : Java.Lang.Object
    {
        internal bool showTitle = true;

        public void SetDisplayShowTitleEnabled(bool showTitle) { this.showTitle = showTitle; }
    }

    public class DialogClickEventArgs : EventArgs
    {
        /// <summary>
        /// The button number is dropped, so handlers cannot read which button was pressed as they
        /// can on Android.
        /// </summary>
        public DialogClickEventArgs(int which) { }
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly Context context;

        public Dialog(Context context) { this.context = context; }

        public void Show() { Device.ShowDialog(this); }

        /// <summary>
        /// Removes the dialog the same way Dismiss does; on Android a hidden dialog stays alive and
        /// can be shown again.
        /// </summary>
        public void Hide() { Device.HideDialog(this); }

        public void Dismiss() { Device.HideDialog(this); }

        public void Cancel() { Device.HideDialog(this); }
    }

    public class AlertDialog : Dialog
    {
        internal string title;
        internal string message;
        internal View view;
        internal readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) { this.message = message; }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title)
            {
                dialog.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.view = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                // Hands back the same dialog on every call, while an Android builder makes a new
                // one each time.
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public void SetProgressStyle(ProgressDialogStyle style) { }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            ProgressDialog dialog = new ProgressDialog(context);
            dialog.title = title;
            dialog.message = message;
            dialog.Show();
            return dialog;
        }
    }
}
