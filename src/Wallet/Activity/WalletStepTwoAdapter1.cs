/*
 * Shows a list of MdlWallet products as payment cards in a RecyclerView, loading each card's image
 * with Glide and hiding its text fields. OnCreateViewHolder inflates the card layout and gives
 * each holder the adapter's OnClick callback, which the holder calls with its layout position when
 * tapped. OnClick raises ItemClick, then starts WalletStepTwoPrepaid2 with the category, the
 * subcategory and the tapped product's name as extras. The constructor keeps the list by
 * reference, so ItemCount and binding read whatever it holds at call time.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using aldevo.Models;

namespace aldevo.Wallet.Activity
{
    public class WalletStepTwoAdapter1 : RecyclerView.Adapter
    {
        List<MdlWallet> IEList;
        string subcategory, category;
        Bitmap bmp;
        public event EventHandler<int> ItemClick;
        Context context;
        WalletStepTwoPrepaid2 walletStepTwoPrepaid2;
        List<MdlWallet> lst;
        /// <summary>
        /// Stores the list reference without copying it; category and subcategory are forwarded
        /// unchanged on every tap.
        /// </summary>
        public WalletStepTwoAdapter1(Context context, string category, string subcategory, List<MdlWallet> item)
        {
            this.context = context;
            lst = item;
            this.subcategory = subcategory;
            this.category = category;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast relies on OnCreateViewHolder, which only creates WalletStepTwoHolder
            // instances.
            var h = holder as WalletStepTwoHolder;
            h.product.Text = lst[position].product;
            h.product.SetTextColor(Color.Rgb(0, 0, 0));
            if (lst[position].prodsubcode == null)
            {
                h.prodsubcode.Text = " ";
            }
            h.prodsubcode.Text = lst[position].prodsubcode;
            h.prodcode.Text = lst[position].prodcode;
            h.proddesc.Text = lst[position].proddesc;
            h.amt.Text = lst[position].Amt;

            // Writes the bound values of each row to the console as one space-separated line on
            // every bind.
            Console.WriteLine(h.prodcode.Text + " " + h.product.Text + " " + h.prodsubcode.Text + " "+ h.proddesc.Text+ " " + h.amt.Text);

            // Skips Glide's memory and disk caches and adds a signature from the current
            // millisecond (0 to 999), so each bind fetches the image again rather than reusing a
            // cached copy.
            var options = new Com.Bumptech.Glide.Request.RequestOptions().Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true)).Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None)).Apply(Com.Bumptech.Glide.Request.RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));
            // Glide loads asynchronously into the row's ImageView, using the item's image value as
            // the load model.
            Com.Bumptech.Glide.Glide.With(context).Load(lst[position].image).Apply(options).Into(h.image);

        }
        /// <summary>
           /// Gets the image bitmap from URL.
           /// </summary>
           /// <returns>The image bitmap from URL.</returns>
           /// <param name="url">URL.</param>
        private Bitmap GetImageBitmapFromUrl(string url)
        {
            // Stays null when the URL is null or empty or the download returns no bytes;
            // DownloadData blocks the calling thread and its exceptions propagate.
            Bitmap imageBitmap = null;
            using (var webClient = new System.Net.WebClient())
            {
                if (!string.IsNullOrEmpty(url))
                {
                    var imageBytes = webClient.DownloadData(url);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        // BitmapFactory returns null if the bytes are not a decodable image.
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }
            }

            return imageBitmap;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView attaches the item view itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cardview_payment, parent, false);
            return new WalletStepTwoHolder(itemView, OnClick);
        }
        public override int ItemCount
        {
            // Counts the current contents of the shared list on every call.
            get { return lst.Count(); }
        }
        void OnClick(int position)
        {
            Intent intent = new Intent(context, typeof(WalletStepTwoPrepaid2));
            // Handlers run synchronously before the intent is filled in and the activity is
            // started.
            ItemClick?.Invoke(this, position);
            intent.PutExtra("category", category);
            intent.PutExtra("subcategory", subcategory);
            // ToString on the product name throws if that name is null.
            intent.PutExtra("product", lst[position].product.ToString());
            context.StartActivity(intent);
        }
        internal class WalletStepTwoHolder : RecyclerView.ViewHolder
        {
            public TextView product, prodcode, prodsubcode, amt, proddesc;
            public ImageView image, secimage;
            public Android.Support.V7.Widget.CardView card_view;
            public RelativeLayout rel;
            Action<int> listener;
            public WalletStepTwoHolder(View itemView, Action<int> listener) : base(itemView)
            {
                product = itemView.FindViewById<TextView>(Resource.Id.txt_recharge_interval_name);
                prodcode = itemView.FindViewById<TextView>(Resource.Id.txt_recharge_interval_id);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.txt_recharge_kms);
                proddesc = itemView.FindViewById<TextView>(Resource.Id.txt_recharge_interval_name);
                amt = itemView.FindViewById<TextView>(Resource.Id.txt_recharge_validity);
                image = itemView.FindViewById<ImageView>(Resource.Id.backdrop);

                // With every text view hidden, the card shows only its image, though binding still
                // writes text into these views.
                product.Visibility = ViewStates.Gone;
                prodcode.Visibility = ViewStates.Gone;
                prodsubcode.Visibility = ViewStates.Gone;
                proddesc.Visibility = ViewStates.Gone;
                amt.Visibility = ViewStates.Gone;
                if (secimage != null)
                {
                    secimage.Visibility = ViewStates.Gone;
                }
                image = itemView.FindViewById<ImageView>(Resource.Id.backdrop);
                this.listener = listener;
                // LayoutPosition is the row's position in the current layout, which OnClick uses
                // as an index into the adapter's list.
                itemView.Click += (object sender, EventArgs e)
                => listener(base.LayoutPosition);
            }
            void itemView_Click(object sender, EventArgs e)
            {
                listener(base.LayoutPosition);
            }
        }
    }
}
