/*
 * Displays notification history entries in a RecyclerView and opens a viewer activity for the
 * tapped entry. OnBindViewHolder copies the title, body, type and creation time into the row. It
 * also shows unread entries with a bold title and picks an icon from the entry's type. The holder
 * reports taps by layout position to OnClick, which raises ItemClick and then chooses between a
 * URL viewer and a plain viewer based on the entry's IsUrl value. The same fields go into either
 * intent. The constructor's list is indexed directly, so it must stay in step with what the
 * RecyclerView has been told about insertions and removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using aldevo.Models;
using aldevo.Sqlite;
using Console = System.Console;

namespace aldevo.Adapters
{
    class NotificationAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Shared by reference with the caller; ItemCount and every bind and click index it by
        /// adapter position.
        /// </summary>
        List<NotificationHistory> notificationHistorylst;
        public RepositorySqlTBConn repositorySqlTBConn;

        public event EventHandler<int> ItemClick;
        private Context activity;
        private DateTime test;
        private string IsUrl;
        private DateTime dateAndTime1;

        public NotificationAdapter(Context activitys,List<NotificationHistory> notifications)
        {
            this.notificationHistorylst = notifications;
            activity = activitys;
        }
        /// <summary>
        /// For example, an unread entry of type "News" gets a bold title and the Not_card drawable,
        /// while a read entry of type "Reminder" gets a normal title and Not_alarm.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as MyViewHolder;
            myHolder.NameTxt.Text = notificationHistorylst[position].Title;
            myHolder.NotsumTxt.Text = notificationHistorylst[position].Body;
            myHolder.NotDetailsTxt.Text = notificationHistorylst[position].Type;
            myHolder.NotTime.Text = notificationHistorylst[position].Createdt;
            repositorySqlTBConn = new RepositorySqlTBConn();
            
            // Drawable ids are read by reflection from the generated Resource.Drawable class by
            // field name; if a name were not a field, GetField would return null and the GetValue
            // call on it would throw.
            int newsimage = (int)typeof(Resource.Drawable).GetField("Not_card").GetValue(null);
            int informationimage = (int)typeof(Resource.Drawable).GetField("Not_information").GetValue(null);
            int alertimage = (int)typeof(Resource.Drawable).GetField("Not_bell").GetValue(null);
            int remainderimage = (int)typeof(Resource.Drawable).GetField("Not_alarm").GetValue(null);
            
            int getbksample = (int)typeof(Resource.Drawable).GetField("shadow_bk_Whitecolor").GetValue(null);
            int getbkReadsample = (int)typeof(Resource.Drawable).GetField("shadow_bk_Whitecolor_read").GetValue(null);

            // Read entries get a normal title and unread ones bold; the else-if condition is the
            // negation of the first, so one branch always runs and a recycled row never keeps the
            // previous entry's weight.
            if (notificationHistorylst[position].StatusRead)
            {
                myHolder.NameTxt.SetTypeface(null, TypefaceStyle.Normal);
            }
            else if(!notificationHistorylst[position].StatusRead)
            {
                myHolder.NameTxt.SetTypeface(null, TypefaceStyle.Bold);
            }

            // When Type is null or empty no icon is set here, so the ImageView keeps whatever
            // image it showed last.
            if (notificationHistorylst[position].Type != null && notificationHistorylst[position].Type != "")
            {
                
                // ToLower makes the match case-insensitive, so "Alert" and "ALERT" both select the
                // bell drawable.
                if (notificationHistorylst[position].Type.ToLower() == "news")
                {
                    myHolder.animation_view.SetImageResource(newsimage);
                }
                else if (notificationHistorylst[position].Type.ToLower() == "information")
                {
                    myHolder.animation_view.SetImageResource(informationimage);
                }
                else if(notificationHistorylst[position].Type.ToLower() == "alert")
                {
                    myHolder.animation_view.SetImageResource(alertimage);
                }
                else if (notificationHistorylst[position].Type.ToLower() == "reminder")
                {
                    myHolder.animation_view.SetImageResource(remainderimage);
                }
                else
                {
                    // Any other non-empty type falls back to the same bell drawable used for
                    // alerts.
                    myHolder.animation_view.SetImageResource(alertimage);
                }
            }
        }
        /// <summary>
        /// The holder receives OnClick as its listener, so each row's tap reaches this adapter with
        /// that row's layout position.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.rowview1, parent, false);

            MyViewHolder vh = new MyViewHolder(itemView, OnClick);
            return vh;
        }

        /// <summary>
        /// Count() on a List uses the list's own count rather than walking it.
        /// </summary>
        public override int ItemCount => notificationHistorylst.Count();

        /// <summary>
        /// Subscribers to ItemClick run before the viewer activity is started, and they receive the
        /// same position used below to read the entry.
        /// </summary>
        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
            Intent viewerIntent;
            repositorySqlTBConn = new RepositorySqlTBConn();

            

            // Only the exact string "yes" routes to the URL viewer; any other value, including
            // null or "Yes", goes to the plain viewer.
            IsUrl = notificationHistorylst[position].IsUrl;

            if (IsUrl == "yes")
            {
                // Both branches add the same fourteen extras under the same keys, so the two
                // viewers receive identical data and differ only in the activity class started.
                viewerIntent = new Intent(activity, typeof(functionsActivities.NotificationViewerURL));
                viewerIntent.PutExtra("IsTitle", notificationHistorylst[position].IsTitle);
                viewerIntent.PutExtra("IsBody", notificationHistorylst[position].IsBody);
                viewerIntent.PutExtra("IsUrl", notificationHistorylst[position].IsUrl);
                viewerIntent.PutExtra("IsPictureUrl", notificationHistorylst[position].IsPictureUrl);
                viewerIntent.PutExtra("IsIndivadual", notificationHistorylst[position].IsIndivadual);
                viewerIntent.PutExtra("IsGroup", notificationHistorylst[position].IsGroup);
                viewerIntent.PutExtra("Type", notificationHistorylst[position].Type);
                viewerIntent.PutExtra("Createdt", notificationHistorylst[position].Createdt);
                viewerIntent.PutExtra("Title", notificationHistorylst[position].Title);
                viewerIntent.PutExtra("Body", notificationHistorylst[position].Body);
                viewerIntent.PutExtra("Url", notificationHistorylst[position].Url);
                viewerIntent.PutExtra("PictureUrl", notificationHistorylst[position].PictureUrl);
                viewerIntent.PutExtra("UserCode", notificationHistorylst[position].UserCode);
                viewerIntent.PutExtra("NSCode", notificationHistorylst[position].NSCode);
                activity.StartActivity(viewerIntent);

            }
            else
            {
                viewerIntent = new Intent(activity, typeof(NotificationViewer));
                viewerIntent.PutExtra("IsTitle", notificationHistorylst[position].IsTitle);
                viewerIntent.PutExtra("IsBody", notificationHistorylst[position].IsBody);
                viewerIntent.PutExtra("IsUrl", notificationHistorylst[position].IsUrl);
                viewerIntent.PutExtra("IsPictureUrl", notificationHistorylst[position].IsPictureUrl);
                viewerIntent.PutExtra("IsIndivadual", notificationHistorylst[position].IsIndivadual);
                viewerIntent.PutExtra("IsGroup", notificationHistorylst[position].IsGroup);
                viewerIntent.PutExtra("Type", notificationHistorylst[position].Type);
                viewerIntent.PutExtra("Createdt", notificationHistorylst[position].Createdt);
                viewerIntent.PutExtra("Title", notificationHistorylst[position].Title);
                viewerIntent.PutExtra("Body", notificationHistorylst[position].Body);
                viewerIntent.PutExtra("Url", notificationHistorylst[position].Url);
                viewerIntent.PutExtra("PictureUrl", notificationHistorylst[position].PictureUrl);
                viewerIntent.PutExtra("UserCode", notificationHistorylst[position].UserCode);
                viewerIntent.PutExtra("NSCode", notificationHistorylst[position].NSCode);
                activity.StartActivity(viewerIntent);
            }
        }
        
        
        /// <summary>
        /// Looks up the row's views once when the holder is created; the adapter then writes into
        /// them on every bind.
        /// </summary>
        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public TextView NameTxt;
            public TextView NotsumTxt;
            public TextView NotDetailsTxt;
            public TextView NotTime;
            public LinearLayout MainBkLinear;
            public LinearLayout NoNotificationFound;
            public ImageView animation_view;
            LottieAnimationView animation_view1;
            List<NotificationHistory> notificationHistorylst;
            public RepositorySqlTBConn repositorySqlTBConn;

            public MyViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                NameTxt = itemView.FindViewById<TextView>(Resource.Id.notTitle);
                NotsumTxt = itemView.FindViewById<TextView>(Resource.Id.notSum);
                NotDetailsTxt = itemView.FindViewById<TextView>(Resource.Id.notCategory);
                MainBkLinear = itemView.FindViewById<LinearLayout>(Resource.Id.listNotificationBk);
                NotTime = itemView.FindViewById<TextView>(Resource.Id.notTime);
                repositorySqlTBConn = new RepositorySqlTBConn();
                animation_view = itemView.FindViewById<ImageView>(Resource.Id.animation_view);

                // The lambda captures the listener and reads LayoutPosition when the tap happens,
                // so the reported position follows the row after moves or removals.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }
    }
}
