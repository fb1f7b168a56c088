/*
 * Holds the data for one home-screen section and turns a list of such sections into rows of the
 * customHomeListCell layout. Each customHomeListItems record carries a label, an id, an optional
 * icon file name and three background colours. The customHomeListCell adapter paints the row's
 * outer, icon and text containers with those colours, shows the icon from the file server or a
 * stock star when none is named, and adds a fixed arrow. As in the other adapters here, GetItem
 * returns only the position, so the record is fetched through GetItemAtPosition.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget; 
using Android.Graphics;
using UrlImageViewHelper;

namespace lorveNix
{
    public class customHomeListItems
    {
        public string sectionName { get; set; }

        public string sectionID { get; set; }

        /// <summary>
        /// A file name, not a full URL: GetView prefixes it with the file server's base URL and the
        /// apphomeicons folder. Null means no icon file.
        /// </summary>
        public string sectionImage { get; set; }

        /// <summary>
        /// Colour for the row's outer container; imgBGColor and txtBGColor paint the icon and text
        /// containers inside it.
        /// </summary>
        public Android.Graphics.Color mainBGColor { get; set; }

        public Android.Graphics.Color imgBGColor { get; set; }

        public Android.Graphics.Color txtBGColor { get; set; }
    }
    class customHomeListCell : BaseAdapter
    {
        Activity context;
        List<customHomeListItems> items; 

        public customHomeListCell(Activity context, List<customHomeListItems> items)
            : base()
        {
            this.context = context;
            this.items = items;            

        }

        public override int Count
        {
            get { return items.Count; }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            var item = items[position];
            var view = convertView;

            float scale = context.Resources.DisplayMetrics.Density;
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;

            // Inflated only when nothing is recycled; all colours, images and text are set
            // afterwards on either path.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customHomeListCell, null); 
            }
            LinearLayout backgroundContainer = view.FindViewById<LinearLayout>(Resource.Id.mainBackgroundcontainer);
            LinearLayout imgcontainer = view.FindViewById<LinearLayout>(Resource.Id.homeImageContainer);
            LinearLayout txtcontainer = view.FindViewById<LinearLayout>(Resource.Id.homeTextContainer);
            TextView sectiontextcontainer = view.FindViewById<TextView>(Resource.Id.homeListText);
            ImageView homeIconcontainer = view.FindViewById<ImageView>(Resource.Id.homeIcon);
            ImageView arrow = view.FindViewById<ImageView>(Resource.Id.arrow);

            // Colours come from the record on every call, so each section can have its own scheme
            // and a reused row takes on the new one.
            backgroundContainer.SetBackgroundColor(item.mainBGColor);
            imgcontainer.SetBackgroundColor(item.imgBGColor);
            txtcontainer.SetBackgroundColor(item.txtBGColor);

            // Only null falls back to the built-in star; any other value is treated as a file
            // name, so for sectionImage "x.png" the URL becomes fileServerURL +
            // "/images/apphomeicons/x.png".
            if (item.sectionImage == null)
            {
                homeIconcontainer.SetImageResource(Android.Resource.Drawable.BtnStar);
            }
            else
            {
                homeIconcontainer.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/" + item.sectionImage);
            }

            // Text colour is set to black on every call rather than taken from the record.
            sectiontextcontainer.SetTextColor(Color.Rgb(0, 0, 0));
            sectiontextcontainer.SetText(item.sectionName, TextView.BufferType.Normal);
            arrow.SetImageResource(Resource.Drawable.ico_arrow_list);

            return view;
        }
        /// <summary>
        /// Returns the record itself; a position outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public customHomeListItems GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
