/*
 * Lists the strings of a JavaList in a RecyclerView, one text row per element, and reports taps as
 * positions through ItemClick. The holder forwards its layout position to OnClick, and OnClick
 * only raises the event.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using File = Java.IO.File;
using Uri = Android.Net.Uri; 
using Android.Support.V4.Content;
using aldevo.Models;
using Android.Runtime;
using Java.Net;

namespace aldevo.Adapters
{
    class MyAdapter3 : RecyclerView.Adapter
    {
        readonly JavaList<string> ranks;

        public event EventHandler<int> ItemClick;


        public MyAdapter3(JavaList<string> ranks)
        {
            this.ranks = ranks;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as MyViewHolder;
            // Position indexes the JavaList directly; the RecyclerView only binds positions below
            // ItemCount.
            myHolder.NameTxt.Text = ranks[position];
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.rwcountry, parent, false);

            MyViewHolder vh = new MyViewHolder(itemView, OnClick);
            return vh;
        }
        /// <summary>
        /// Size() is read on each call, so items added to the list appear once the adapter is
        /// notified of the change.
        /// </summary>
        public override int ItemCount => ranks.Size();

        void OnClick(int position)
        {
            // The null-conditional call means a tap with no subscribers does nothing.
            ItemClick?.Invoke(this, position);
        }
        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public TextView NameTxt;

            public MyViewHolder(View itemView, Action<int> listener) : base(itemView)
            {

                NameTxt = itemView.FindViewById<TextView>(Resource.Id.countrytext);

                // The lambda reads LayoutPosition at tap time, so the position it reports follows
                // the row if it has moved.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }
    }
}
