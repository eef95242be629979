using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using aldevo.Models;
using aldevo.Pos;
using aldevo.Sqlite;
using Newtonsoft.Json;
using System.Net.Http;
using Android.Preferences;

namespace aldevo.Adapters
{
    /// <summary>
    /// Customer version of the scanned item list; the ticks are saved through the customer temp
    /// table and the "AllSelectedCustomers" preference.
    /// </summary>
    internal class CustomerItemsAdapter : RecyclerView.Adapter
    {
        RepositorySqlTBConn repository;
        public event EventHandler<int> ItemClick;
        readonly List<CustomerTempSerailMDL> IEList;
        CustomerScanItem activity;
        Android.Support.V7.Widget.RecyclerView recyclerView;

        internal class MyViewHolder : RecyclerView.ViewHolder
        {
            public View ItemViews { get; private set; }
            public CheckBox ItemSelectCheckB;
            public bool CheckedChangeAttached;
            public TextView ItemSerialTxt;
            public TextView ItemNameTxtV;
            public TextView ItemPriceTxtv;

            List<NotificationHistory> notificationHistorylst;
            public RepositorySqlTBConn repositorySqlTBConn;

            public MyViewHolder(View itemView) : base(itemView)
            {
                ItemViews = itemView;
                ItemSelectCheckB = itemView.FindViewById<CheckBox>(Resource.Id.charity_notificationcheckBox);
                ItemSerialTxt = itemView.FindViewById<TextView>(Resource.Id.SerialTxt);
                ItemNameTxtV = itemView.FindViewById<TextView>(Resource.Id.prodName);
                ItemPriceTxtv = itemView.FindViewById<TextView>(Resource.Id.ProdPriceTxtV);
            }
        }

        public CustomerItemsAdapter(CustomerScanItem activitys, Android.Support.V7.Widget.RecyclerView recyclerView, List<CustomerTempSerailMDL> items)
        {
            IEList = items;
            activity = activitys;
            this.recyclerView = recyclerView;
        }

        public override int ItemCount
        {
            get { return IEList.Count(); }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holders = (holder as MyViewHolder);

            var item = IEList.ElementAt(position);

            holders.ItemSerialTxt.Text = item.SerialNo;
            holders.ItemNameTxtV.Text = item.ShortDesc;
            holders.ItemPriceTxtv.Text = item.SellPrice_1.ToString();
            // The tag carries the current position so the shared handler acts on the row now
            // bound.
            holders.ItemSelectCheckB.Tag = position;
            holders.ItemSelectCheckB.Checked = item.Checked;
            holders.ItemView.SetBackgroundColor(position % 2 == 0 ? Android.Graphics.Color.White : Android.Graphics.Color.LightGray);

            repository = new RepositorySqlTBConn();

            // The holder's flag attaches the CheckedChange handler only once per holder, so
            // rebinding adds no second one.
            if (!holders.CheckedChangeAttached)
            {
                holders.CheckedChangeAttached = true;
                holders.ItemSelectCheckB.CheckedChange += async (a, c) =>
                {
                    var CheckedItem = (int)holders.ItemSelectCheckB.Tag;

                    try
                    {
                        ISharedPreferences pref = PreferenceManager
                        .GetDefaultSharedPreferences(activity);
                        var editor = pref.Edit();

                        if (holders.ItemSelectCheckB.Checked == true)
                        {
                            // The database is written only while the "AllSelectedCustomers"
                            // preference is false; this branch never writes the preference.
                            if (pref.GetBoolean("AllSelectedCustomers", false) == false)
                            {
                                await repository.UpdateCustomerTempTrue(IEList.ElementAt(CheckedItem).SerialNo);
                            }

                            // All entries sharing the serial are marked, so duplicate serials
                            // always show the same tick.
                            IEList.Where(x => x.SerialNo == IEList.ElementAt(CheckedItem)
                            .SerialNo).ToList().ForEach(x => x.Checked = true);
                        }
                        else
                        {
                            if (pref.GetBoolean("AllSelectedCustomers", false) == false)
                            {
                                await repository.UpdateCustomerTempFalse(IEList.ElementAt(CheckedItem)
                                .SerialNo);
                            }
                            IEList.Where(x => x.SerialNo == IEList.ElementAt(CheckedItem)
                            .SerialNo).ToList().ForEach(x => x.Checked = false);
                        }
                    }
                    catch (Exception)
                    {
                    }
                };
            }
        }

        //Create New View
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The agent row layout is reused, so both item adapters share the same view ids.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.agent_list_items, parent, false);

            return new MyViewHolder(itemView);
        }
    }
}
