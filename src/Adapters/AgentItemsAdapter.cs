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
    /// Lists scanned serial products for an agent; ticking a row saves the tick to the local
    /// database and to every row with the same serial.
    /// </summary>
    internal class AgentItemsAdapter : RecyclerView.Adapter
    {
        RepositorySqlTBConn repository;
        List<MdlSerialProductTEMP> IEList;
        Android.Support.V7.Widget.RecyclerView recyclerView;
        AgentScanItem activity;

        public event EventHandler<int> ItemClick;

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

        public AgentItemsAdapter(AgentScanItem activitys, Android.Support.V7.Widget.RecyclerView recyclerView, List<MdlSerialProductTEMP> items)
        {
            IEList = items;
            this.recyclerView = recyclerView;
            activity = activitys;
        }

        public override int ItemCount
        {
            get { return IEList.Count(); }
        }

        //  Remove an item from the list and notify that it has been removed.
        public void delete(int position)
        {
            IEList.RemoveAt(position);
            NotifyItemRemoved(position);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holders = (holder as MyViewHolder);

            // ElementAt on a List indexes directly, so an out-of-range position throws.
            var item = IEList.ElementAt(position);

            holders.ItemSerialTxt.Text = item.SerialNo;
            holders.ItemNameTxtV.Text = item.ShortDesc;
            holders.ItemPriceTxtv.Text = item.SellPrice_1.ToString();
            // The position is kept in the tag so the handler can read the row this recycled holder
            // is bound to now.
            holders.ItemSelectCheckB.Tag = position;
            // Setting Checked here may raise any CheckedChange handler already attached, which
            // then writes the bound row's state back.
            holders.ItemSelectCheckB.Checked = item.Checked;
            // Rows alternate white and light grey by position, so row 0 is white and row 1 is
            // grey.
            holders.ItemView.SetBackgroundColor(position % 2 == 0 ? Android.Graphics.Color.White :
                Android.Graphics.Color.LightGray);

            repository = new RepositorySqlTBConn();


            // The holder's flag attaches the CheckedChange handler only once per holder, so
            // rebinding adds no second one.
            if (!holders.CheckedChangeAttached)
            {
                holders.CheckedChangeAttached = true;

                holders.ItemSelectCheckB.CheckedChange += async (a, c) =>
                {
                    // The serial shown in the row, which follows each bind.
                    Toast.MakeText(activity, "Checked : " + holders.ItemSerialTxt.Text, ToastLength.Short).Show();

                    // The row index comes from the tag, not the captured position, so it follows
                    // rebinding.
                    var CheckedItem = (int)holders.ItemSelectCheckB.Tag;

                    try
                    {

                        ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(activity);
                        var editor = pref.Edit();

                        if (holders.ItemSelectCheckB.Checked == true)
                        {

                            // The database row is updated only while the "AllSelected" preference
                            // is false; when it is true, only the in-memory list changes.
                            if (pref.GetBoolean("AllSelected", false) == false)
                            {
                                await repository.UpdateCheckItem(IEList.ElementAt(CheckedItem).SerialNo);
                                editor.PutBoolean("AllSelected", false);
                                editor.Commit();
                            }

                            // Every entry with the same serial number gets the new state, so
                            // duplicate scans stay in step.
                            IEList.Where(x => x.SerialNo == IEList.ElementAt(CheckedItem).SerialNo).
                            ToList().ForEach(x => x.Checked = true);
                        }
                        else
                        {
                            if (pref.GetBoolean("AllSelected", false) == false)
                            {
                                await repository.UpdateUncheckItems(IEList.ElementAt(CheckedItem).SerialNo);
                                editor.PutBoolean("AllSelected", false);
                                editor.Commit();
                            }

                            IEList.Where(x => x.SerialNo == IEList.ElementAt(CheckedItem).SerialNo).
                            ToList().ForEach(x => x.Checked = false);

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
            View itemView = LayoutInflater.From(parent.Context).
                       Inflate(Resource.Layout.agent_list_items,
                       parent, false);

            return new MyViewHolder(itemView);
        }

        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
            // The row is removed after the event is raised, so handlers still see the list from
            // before the removal.
            delete(position);
        }

    }
}
