using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Models;

namespace aldevo.Adapters
{
    /// <summary>
    /// Plain text menu list; a tap on a row raises ItemClick with the row's current position.
    /// </summary>
    class MyAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// A JavaList is indexed and counted through Java calls, so its Size is used for ItemCount.
        /// </summary>
        readonly Android.Runtime.JavaList<string> names;

        public event EventHandler<int> ItemClick;

        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public TextView NameTxt;

            public MyViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                NameTxt = itemView.FindViewById<TextView>(Resource.Id.menulistTxt);

                // LayoutPosition is read when the tap happens, not when the holder is built.
                itemView.Click += (sender, e) => listener(LayoutPosition);
            }

        }

        public MyAdapter(Android.Runtime.JavaList<string> names)
        {
            this.names = names;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holders = holder as MyViewHolder;

            holders.NameTxt.Text = names[position];
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var menuView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.menu_sub_list,
                    parent, false);

            // OnClick is passed as the listener so row taps reach the ItemClick subscribers.
            return new MyViewHolder(menuView, OnClick);


        }


        public override int ItemCount => names.Size();

        void OnClick(int position)
        {
            // With no subscriber attached, a tap does nothing.
            if (ItemClick != null)
                ItemClick(this, position);
        }

    }
}
