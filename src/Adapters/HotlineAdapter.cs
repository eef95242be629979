using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Models;
using Uri = Android.Net.Uri;
using Android.Graphics;
using Android.App;

namespace aldevo.Adapters
{
    /// <summary>
    /// An adapter used to display a list of hotline contacts.
    /// It provides ViewHolder to be the children of Android's RecyclerView.
    /// </summary>

    internal class HotlineAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Lists hotline contacts; each row can dial a number or open a WhatsApp chat, and a value
        /// of "NotAvailable" hides that option.
        /// </summary>
        List<MdlContactHotline> IEList;
        Android.Support.V7.Widget.RecyclerView recyclerView;
        Activity activity;

        public event EventHandler<int> ItemClick;

        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public View view { get; private set; }

            public TextView HotlineNameTxtV, PhbelnoRiaTxtV, PhoneNuCallTxtV, emailtv, PhoneWtsappTxtV, PhoneNuWtsappTxtV;

            public ImageView PhbelnoRiaImgV, WtsappImgV;

            public RelativeLayout CallRelative, WtsappRelative;

            List<MdlContactHotline> notificationHistorylst;

            public MyViewHolder(View view) : base(view)
            {
                this.view = view;
                HotlineNameTxtV = view.FindViewById<TextView>(Resource.Id.hotline_namettv);
                PhbelnoRiaTxtV = view.FindViewById<TextView>(Resource.Id.hotline_phonenattv);
                PhoneNuCallTxtV = view.FindViewById<TextView>(Resource.Id.hotline_phonenuttv);
                PhbelnoRiaImgV = view.FindViewById<ImageView>(Resource.Id.hotline_phone_thumbnailImageView);
                PhoneWtsappTxtV = view.FindViewById<TextView>(Resource.Id.hotline_phonewhattv);
                PhoneNuWtsappTxtV = view.FindViewById<TextView>(Resource.Id.hotline_phonenuwhattv);
                WtsappImgV = view.FindViewById<ImageView>(Resource.Id.hotline_wtsapp_thumbnailImageView);
                CallRelative = view.FindViewById<RelativeLayout>(Resource.Id.hotline_phbelnoRiarelative);
                WtsappRelative = view.FindViewById<RelativeLayout>(Resource.Id.hotline_phonewhattsaprelative);
            }
        }

        public HotlineAdapter(Activity activitys, Android.Support.V7.Widget.RecyclerView recyclerView, List<MdlContactHotline> items)
        {
            IEList = items;
            this.recyclerView = recyclerView;
            activity = activitys;
        }

        public override int ItemCount
        {
            get { return IEList.Count(); }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holders = (holder as MyViewHolder);

            var item = IEList.ElementAt(position);

            // Drawable ids are looked up by field name at run time; a renamed drawable makes
            // GetField return null, and the GetValue call on it then throws.
            var WtsappIcon = typeof(Resource.Drawable).GetField("wtsapp_ic_active").GetValue(null);
            var CallIcon = typeof(Resource.Drawable).GetField("call_ic_active").GetValue(null);
            var WtsappIconFalse = typeof(Resource.Drawable).GetField("wtsapp_ic_white").GetValue(null);
            var CallIconFalse = typeof(Resource.Drawable).GetField("call_ic_white").GetValue(null);

            // The label is fixed text, not the contact's name.
            holders.HotlineNameTxtV.Text = "Contact: ";

            holders.PhbelnoRiaTxtV.Tag = position;
            holders.PhoneWtsappTxtV.Tag = position;

            // Hidden views are never set back to visible on rebinding, so a recycled holder can
            // keep a section hidden for a row that has that number.
            if (item.HotlineCall == "NotAvailable")
            {
                holders.CallRelative.Visibility = ViewStates.Gone;
            }
            else if (item.HotlineCall != "NotAvailable")
            {
                holders.PhbelnoRiaTxtV.Text = item.HotlineCall;
                holders.PhbelnoRiaImgV.SetImageResource((int)CallIcon);
            }
            if (item.HotlineWhatsapp == "NotAvailable")
            {
                holders.WtsappRelative.Visibility = ViewStates.Gone;
            }
            else if (item.HotlineWhatsapp != "NotAvailable")
            {
                holders.PhoneWtsappTxtV.Text = item.HotlineWhatsapp;
                holders.WtsappImgV.SetImageResource((int)WtsappIcon);
            }
            // The label is hidden only when both the call and the WhatsApp numbers are
            // "NotAvailable".
            if (item.HotlineWhatsapp == "NotAvailable" && item.HotlineCall == "NotAvailable")
            {
                holders.HotlineNameTxtV.Visibility = ViewStates.Gone;
            }

            // The tags hold the current position so the click handlers find the row bound now.
            holders.CallRelative.Tag = position;
            holders.WtsappRelative.Tag = position;

            if (!holders.CallRelative.HasOnClickListeners)
            {
                holders.CallRelative.Click += async (a, c) =>
                {
                    var itemPosition = (int)holders.CallRelative.Tag;

                    if (IEList.ElementAt(itemPosition).HotlineCall != "NotAvailable")
                    {
                        // The dial intent opens the dialler with a fixed number, not
                        // item.HotlineCall.
                        var uri = Uri.Parse("tel:" + "600 0000 0000");
                        var intent = new Intent(Intent.ActionDial, uri);
                        activity.StartActivity(intent);

                    }
                    else
                    {
                        Toast.MakeText(activity, "No phone number available", ToastLength.Short).Show();
                    }


                };
            }

            if (!holders.WtsappRelative.HasOnClickListeners)
            {
                holders.WtsappRelative.Click += async (a, c) =>
                {
                    try
                    {


                        var itemPosition = (int)holders.WtsappRelative.Tag;

                        if (IEList.ElementAt(itemPosition).HotlineWhatsapp != "NotAvailable")
                        {
                            // This uses the captured item from the first bind rather than the row
                            // found by itemPosition, so a recycled holder opens the first row's
                            // number.
                            activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("http://api.whatsapp.com/send?phone=" + item.HotlineWhatsapp)));
                        }
                        else
                        {
                            Toast.MakeText(activity, "No phone number available", ToastLength.Short).Show();
                        }
                    }
                    catch (Exception)
                    {

                    }


                };
            }



        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                       Inflate(Resource.Layout.listitems2,
                       parent, false);

            return new MyViewHolder(itemView);
        }
    }
}
