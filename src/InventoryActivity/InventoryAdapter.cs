using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using static aldevo.InventoryActivity.InventoryActivity;

namespace aldevo.InventoryActivity
{
    public class InventoryAdapter : RecyclerView.Adapter
    {

        List<MdlInventory> inventoryList;

        string subcategory;
        string category;

        Bitmap bmp;

        Context context;


        public InventoryAdapter(Context context, List<MdlInventory> item)
        {
            this.context = context;

            inventoryList = item;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var v = holder as InventoryHolder;
            v.created_dt.Text = inventoryList[position].created_dt;
            v.currentagentcode.Text = inventoryList[position].CurrentAgentCode;
            v.modified_dt.Text = inventoryList[position].modified_dt;
            v.serialno.Text = inventoryList[position].serialno;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new InventoryHolder(LayoutInflater.From(parent.Context).
           Inflate(Resource.Layout.inventory_detail, parent, false),
                        new Action<int>(onClick));
        }

        public event EventHandler<int> ItemClick;


        public override int ItemCount
        {
            get
            {
                return inventoryList.Count();
            }
        }


        void onClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }



        internal class InventoryHolder : RecyclerView.ViewHolder
        {

            public TextView serialno, created_dt, modified_dt, currentagentcode;

            Action<int> listener;



            public InventoryHolder(View itemView, Action<int> listener) : base(itemView)
            {
                serialno = itemView.FindViewById<TextView>(Resource.Id.serialnoTv);
                created_dt = itemView.FindViewById<TextView>(Resource.Id.created_dtTv);
                modified_dt = itemView.FindViewById<TextView>(Resource.Id.modified_dtTv);
                currentagentcode = itemView.FindViewById<TextView>(Resource.Id.currentagentcodeTv);


                this.listener = listener;
                itemView.Click += delegate
                {
                    listener(LayoutPosition);
                };
            }

            private void itemView_Click(object sender, EventArgs e)
            {
                listener(LayoutPosition);
            }
        }
    }
}
