/*
 * Shows a single notification row in a RecyclerView and opens the notification activity when it is
 * tapped. OnCreateViewHolder inflates the row and hands RecAOnClick to the holder. The holder's
 * click handler passes the row's layout position back to RecAOnClick. OnBindViewHolder fills the
 * text views with fixed strings rather than values from the GetLatestNews object passed to the
 * constructor. RecAOnClick raises ItemClick before it starts the activity, so subscribers run
 * first.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Signature;
using aldevo.Models;
using aldevo.Wallet.Activity;

namespace aldevo.Adapters
{
    /// <summary>
    /// RecyclerView adapter whose item count is fixed at one, so exactly one row is created and
    /// bound whatever the data object holds.
    /// </summary>
    public class LatestNotificationAdapter : RecyclerView.Adapter
    {
        private GetLatestNews IEList;
        private string subcategory;
        private string category;
        private Bitmap bmp;
        private Context context;
        /// <summary>
        /// Raised with the tapped row's position before the activity is started.
        /// </summary>
        public event EventHandler<int> ItemClick;

        public LatestNotificationAdapter(Context context, GetLatestNews item)
        {
            this.context = context;
            this.IEList = item;
        }

        /// <summary>
        /// Every bind writes the same constant strings, so the row's content does not depend on
        /// position, which is always 0 because ItemCount is one.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewholder = holder as LatestNotificationHolder;
            viewholder.content.Text = "Welcome to Bluecrest";
            viewholder.datetimeupload.Text = "2020-06-16 00:00:00";
            viewholder.dateupload.Text = "2020-06-16";
            viewholder.title.Text = "Bluecrest";
            // Builds Glide options that skip the memory cache, turn off disk caching and use the
            // current millisecond (0 to 999) as the cache signature.
            RequestOptions options = new RequestOptions();

            options.Apply(RequestOptions.SkipMemoryCacheOf(true)).Apply(RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None)).Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Millisecond)));
        }



        /// <summary>
        /// Inflating with attachToRoot false lets the parent resolve the row's layout parameters
        /// while leaving the RecyclerView to attach the view itself.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                 Inflate(Resource.Layout.latestnotiactitem, parent, false);

            LatestNotificationHolder newsV = new LatestNotificationHolder(itemView, RecAOnClick);
            return newsV;
        }

        public override int ItemCount => 1;

        /// <summary>
        /// Receives the holder's layout position; the three extras repeat the fixed message,
        /// sub-message and timestamp text that the row displays.
        /// </summary>
        void RecAOnClick(int position)
        {
            Intent mIntent = new Intent(context, typeof(LatestNotification));
            mIntent.PutExtra("NotifyMessage", "Bluecrest");
            mIntent.PutExtra("NotifySubmessage", "Welcome to Bluecrest");
            mIntent.PutExtra("Notifydatecreated", "2020-06-16 00:00:00");
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }

            // The activity starts after the ItemClick handlers return, whether or not any handler
            // is attached.
            context.StartActivity(mIntent);
        }
        internal class LatestNotificationHolder : RecyclerView.ViewHolder
        {
            public TextView content;
            public TextView dateupload;
            public TextView datetimeupload;
            public TextView title;
            public ImageView image;
            Action<int> listener;
            public LatestNotificationHolder(View itemView, Action<int> listener) : base(itemView)
            {
                content = itemView.FindViewById<TextView>(Resource.Id.contentnoti);
                image = itemView.FindViewById<ImageView>(Resource.Id.lcCustomer);
                dateupload = itemView.FindViewById<TextView>(Resource.Id.dateuploadnoti);
                datetimeupload = itemView.FindViewById<TextView>(Resource.Id.datetimeuploadnoti);
                title = itemView.FindViewById<TextView>(Resource.Id.titlenoti);
                this.listener = listener;
                // LayoutPosition is read when the tap happens, so the value reflects where the row
                // sits in the current layout, not where it was when the holder was built.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }
    }
}
