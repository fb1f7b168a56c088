// Stand-in for Android.Views: views that hold their state, view groups, the inflater (layouts from src/Resources/layout) and events the host raises.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1
    }

    public enum WindowFeatures
    {
        Progress = 2,
        CustomTitle = 7
    }

    public class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action) { Action = action; }

        public MotionEventActions Action { get; private set; }
    }

    public class Window : Java.Lang.Object
    {
        public void SetFeatureInt(WindowFeatures featureId, int value) { }
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup parent;
        internal Color? backgroundColor;

        public View(Context context)
        {
            Context = context;
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        public Context Context { get; private set; }

        public int Id { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public ViewStates Visibility { get; set; }

        /// <summary>
        /// Width and Height stay 0 because no layout pass runs, whereas Android gives the laid-out
        /// size.
        /// </summary>
        public int Width
        {
            get { return 0; }
        }

        public int Height
        {
            get { return 0; }
        }

        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        internal bool Tappable
        {
            get { return Click != null || Touch != null; }
        }

        // A finger down and up on the view: touch listeners first (they consume the touch unless they say otherwise), then the click.
        internal void PerformTap()
        {
            if (Touch != null)
            {
                TouchEventArgs down = new TouchEventArgs(true, new MotionEvent(MotionEventActions.Down));
                Touch(this, down);
                TouchEventArgs up = new TouchEventArgs(true, new MotionEvent(MotionEventActions.Up));
                Touch(this, up);
                if (up.Handled)
                    return;
            }
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        public void SetBackgroundColor(Color color) { backgroundColor = color; }

        /// <summary>
        /// Drops the drawable and the padding, which Android applies.
        /// </summary>
        public void SetBackgroundDrawable(Drawable d) { }

        public void SetPadding(int left, int top, int right, int bottom) { }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; private set; }
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        /// <summary>
        /// Does not check whether the child already has a parent, whereas Android throws
        /// IllegalStateException in that case.
        /// </summary>
        public void AddView(View child)
        {
            children.Add(child);
            child.parent = this;
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.parent = null;
        }

        public override View FindViewById(int id)
        {
            if (Id == id)
                return this;
            foreach (View child in children)
            {
                View found = child.FindViewById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        /// <summary>
        /// Returns the inflated view even when it is added to root, whereas Android returns root in
        /// that case.
        /// </summary>
        public View Inflate(int resource, ViewGroup root)
        {
            View view = Device.Inflate(context, resource);
            if (root != null)
                root.AddView(view);
            return view;
        }
    }
}
