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
    /// Same as MyAdapter, but each row is inflated from the transparent menu layout.
    /// </summary>
    class MyAdapter2 : RecyclerView.Adapter
    {
        readonly Android.Runtime.JavaList<string> names;

        public event EventHandler<int> ItemClick;

        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public TextView NameTxt;

            public MyViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                NameTxt = itemView.FindViewById<TextView>(Resource.Id.menulistTxt);

                // The reported position is read when the tap happens, so it follows recycling.
                itemView.Click += (sender, e) => listener(LayoutPosition);
            }

        }

        public MyAdapter2(Android.Runtime.JavaList<string> names)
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
                    Inflate(Resource.Layout.menu_sub_list_transparent,
                    parent, false);

            // Holders forward their taps to OnClick, which raises ItemClick.
            return new MyViewHolder(menuView, OnClick);


        }


        public override int ItemCount => names.Size();

        void OnClick(int position)
        {
            // A tap is ignored when no handler has subscribed.
            if (ItemClick != null)
                ItemClick(this, position);
        }

    }
}
