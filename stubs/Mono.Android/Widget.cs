// Stand-in for Android.Widget: text, image, form and list views holding their state; a ListView asks its adapter for each row view.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public enum BufferType
        {
            Normal = 0
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(text); }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public GravityFlags Gravity { get; set; }

        public void SetText(string text, BufferType type) { Text = text; }

        /// <summary>
        /// Drops colour, typeface, size and width here, which Android applies to the text.
        /// </summary>
        public void SetTextColor(Color color) { }

        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        public void SetTextSize(ComplexUnitType unit, float size) { }

        public void SetWidth(int pixels) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        internal string shown;

        public ImageView(Context context) : base(context) { }

        public Drawable Drawable { get; private set; }

        public void SetImageURI(Android.Net.Uri uri) { shown = uri == null ? null : uri.ToString(); }

        public void SetImageResource(int resId) { shown = "@drawable/" + Device.ResourceName(resId); }

        public void SetMaxHeight(int maxHeight) { }

        public void SetMaxWidth(int maxWidth) { }

        public void SetScaleType(ScaleType scaleType) { }

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType() { }

            public static readonly ScaleType CenterCrop = new ScaleType();
            public static readonly ScaleType FitEnd = new ScaleType();
            public static readonly ScaleType FitXy = new ScaleType();
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class DatePicker : ViewGroup
    {
        public DatePicker(Context context) : base(context)
        {
            DateTime today = DateTime.Today;
            Init(today.Year, today.Month - 1, today.Day, null);
        }

        public interface IOnDateChangedListener { }

        public int Year { get; private set; }

        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }

        /// <summary>
        /// Does not store the listener, which Android keeps for later date changes.
        /// </summary>
        public void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
        {
            Year = year;
            Month = monthOfYear;
            DayOfMonth = dayOfMonth;
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context context;
        readonly int textViewResourceId;
        readonly T[] objects;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
        {
            this.context = context;
            this.textViewResourceId = textViewResourceId;
            this.objects = objects;
        }

        public override int Count
        {
            get { return objects.Length; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return new Java.Lang.String(Convert.ToString(objects[position]));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? new LayoutInflater(context).Inflate(textViewResourceId, null);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = Convert.ToString(objects[position]);
            return view;
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// Keeps only the position, whereas Android's args also carry the parent, view and id.
            /// </summary>
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }
    }

    public class Spinner : AdapterView
    {
        int selected;

        public Spinner(Context context) : base(context) { }

        public BaseAdapter Adapter { get; set; }

        public string Prompt { get; set; }

        public Java.Lang.Object SelectedItem
        {
            get { return Adapter != null && selected < Adapter.Count ? Adapter.GetItem(selected) : null; }
        }

        public void SetSelection(int position) { selected = position; }
    }

    public class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }

        public class ScrollEventArgs : EventArgs
        {
            /// <summary>
            /// Keeps only the view, whereas Android's args also expose the first, visible and total
            /// counts.
            /// </summary>
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view;
            }

            public AbsListView View { get; private set; }
        }

        // How many rows the screen shows at once.
        internal const int RowsOnScreen = 7;

        internal int firstVisible;
        internal int lastVisible = -1;

        public int LastVisiblePosition
        {
            get { return lastVisible; }
        }

        public event EventHandler<ScrollEventArgs> Scroll;

        internal virtual int RowCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Uses a fixed window of RowsOnScreen rows rather than a measured layout. With 10 rows,
        /// ShowFrom(5) gives 5 to 9 and ShowFrom(0) gives 0 to 6. With no rows, lastVisible is -1.
        /// </summary>
        internal void ShowFrom(int position)
        {
            firstVisible = Math.Max(0, Math.Min(position, RowCount - 1));
            lastVisible = Math.Min(RowCount - 1, firstVisible + RowsOnScreen - 1);
        }

        /// <summary>
        /// With 10 rows, shows 3 to 9 and raises Scroll with 3, 7 and 10 (first, count, total).
        /// With 4 rows, shows 0 to 3.
        /// </summary>
        internal void ScrollToEnd()
        {
            ShowFrom(RowCount - RowsOnScreen);
            lastVisible = RowCount - 1;
            if (Scroll != null)
                Scroll(this, new ScrollEventArgs(this, firstVisible, lastVisible - firstVisible + 1, RowCount));
        }
    }

    public class ListView : AbsListView
    {
        internal readonly List<View> headers = new List<View>();
        internal readonly List<View> footers = new List<View>();
        BaseAdapter adapter;

        public ListView(Context context) : base(context) { }

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                ShowFrom(0);
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal override int RowCount
        {
            get { return headers.Count + (adapter == null ? 0 : adapter.Count) + footers.Count; }
        }

        public void AddHeaderView(View v) { headers.Add(v); }

        public void AddFooterView(View v) { footers.Add(v); }

        public void SetSelection(int position) { ShowFrom(position); }

        // The view of row `position`, counted as the list counts it: headers, then the adapter's rows, then footers.
        internal View RowView(int position)
        {
            if (position < headers.Count)
                return headers[position];
            position -= headers.Count;
            int count = adapter == null ? 0 : adapter.Count;
            // Builds a new row view on each call with no view to reuse, whereas Android recycles
            // rows scrolled off screen.
            if (position < count)
                return adapter.GetView(position, null, this);
            return footers[position - count];
        }

        internal bool IsAdapterRow(int position)
        {
            return position >= headers.Count && position < headers.Count + (adapter == null ? 0 : adapter.Count);
        }

        internal void PerformItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this, RowView(position), position, position));
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// Ignores the duration.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show() { Device.ShowToast(text); }
    }
}
