/*
 * Four RecyclerView adapters that show MdlWallet items as product rows and react to taps. Each
 * adapter's nested holder finds the row's views and routes a tap to the adapter's OnClick with the
 * row's layout position. Three adapters start another wallet activity and pass the tapped product
 * as an intent extra, in some cases with category and subcategory. WalletStepTwoAdpByProdDesc
 * instead keeps one selected row and writes its fields into WalletStepThree's static views and
 * setAmount. Every Glide load skips the memory and disk caches, so images are fetched afresh on
 * each bind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Signature;
using aldevo.functionsActivities;
using aldevo.Models;
using aldevo.Wallet.Activity;

namespace aldevo.Adapters
{
    /// <summary>
    /// Lists products by name and image from IEList; a tap raises ItemClick and then opens
    /// WalletStepTwoPrepaid2 with the product name as the "product" extra.
    /// </summary>
    public class WalletStepTwoAdapter1 : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        List<MdlWallet> IEList;

        string subcategory;
        string category;
        Bitmap bmp;

        Context context;


        WalletStepTwo walletStepTwo;

        List<MdlWallet> lst;

        /// <summary>
        /// This constructor leaves walletStepTwo and lst null; only IEList is read, so binding and
        /// clicks work the same with either constructor.
        /// </summary>
        public WalletStepTwoAdapter1(Context context ,string category ,string subcategory , List<MdlWallet> item)
        {
            this.context = context;
            IEList = item;
            this.subcategory = subcategory;
            this.category = category;
        }

        /// <summary>
        /// The activity is also the context, and lst the list that binding, counting and clicking
        /// read.
        /// </summary>
        public WalletStepTwoAdapter1( WalletStepTwo walletStepTwo , string category , string subcategory , List<MdlWallet> lst)
        {
            this.walletStepTwo = walletStepTwo;
            this.category = category;
            this.subcategory = subcategory;
            this.lst = lst;
            context = walletStepTwo;
            IEList = lst;
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The as-cast yields null for any holder not built by OnCreateViewHolder, and the next
            // line then throws.
            var h = holder as WalletStepTwoHolder;


            // Only the name and image are bound; the holder hides prodcode, prodsubcode and
            // proddesc, while amt keeps whatever the layout gives it.
            h.product.Text = IEList[position].product;


            // Skipping both caches and signing with DateTime.Now.Millisecond, a value from 0 to
            // 999, makes Glide load the image fresh rather than reuse a copy from an earlier bind.
            var option = new RequestOptions().Apply(RequestOptions.SkipMemoryCacheOf(true)).
                                  Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                                 .Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Millisecond)));


            // Glide.With(context) ties the request to that context's lifecycle.
            Glide.With(context).Load(IEList[position].image).Apply(option).Into(h.image);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.itemwalletstep2, parent, false);

            var vh = new WalletStepTwoHolder(itemView, OnClick);
            return vh;
        }

        internal class WalletStepTwoHolder : RecyclerView.ViewHolder
        {


            public TextView product;
            public TextView prodcode;
            public TextView prodsubcode;
            public TextView amt;
            public TextView proddesc;
            public ImageView image;

            Action<int> listener;


            public WalletStepTwoHolder(View itemView, Action<int> listener) : base(itemView)
            {
                product = itemView.FindViewById<TextView>(Resource.Id.productTxt);
                prodcode = itemView.FindViewById<TextView>(Resource.Id.prodcodetxt);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.prodsubcodetxt);
                proddesc = itemView.FindViewById<TextView>(Resource.Id.proddesctxt);
                amt = itemView.FindViewById<TextView>(Resource.Id.amttxt);
                image = itemView.FindViewById<ImageView>(Resource.Id.imageimg);


                // With these three hidden, a row shows the product name, the image and the amt
                // view.
                proddesc.Visibility = ViewStates.Gone;
                prodcode.Visibility = ViewStates.Gone;
                prodsubcode.Visibility = ViewStates.Gone;


                this.listener = listener;
                // LayoutPosition is read at tap time, so a recycled holder reports the row it
                // shows now.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(this.LayoutPosition);
            }
        }






        /// <summary>
        /// Counts IEList, which either constructor sets; a null list passed in throws here.
        /// </summary>
        public override int ItemCount => IEList.Count();
        /// <summary>
        /// ItemClick subscribers run before the activity starts; a null product throws at ToString,
        /// and the activity is then not started.
        /// </summary>
        void OnClick(int position)
        {
            Intent intent = new Intent(context, typeof(WalletStepTwoPrepaid2));
            ItemClick?.Invoke(this, position);
            intent.PutExtra("product", IEList[position].product.ToString());
            context.StartActivity(intent);
        }
    }






    /// <summary>
    /// Shows a product's descriptions as amount cards, with one row selected at a time. index is
    /// the selected position. Binding paints that row red and copies its fields into
    /// WalletStepThree's static views, and OnClick moves the selection and calls
    /// WalletStepThree.setAmount.
    /// </summary>
    public class WalletStepTwoAdpByProdDesc : RecyclerView.Adapter
    {
        /// <summary>
        /// Starts at 0, so the first row is selected and its values are written into
        /// WalletStepThree as soon as it is bound, before any tap.
        /// </summary>
        int index;
        public event EventHandler<int> ItemClick;
        List<MdlWallet> IEList;
        string subcategory;
        string category;
        string product;
        string beneficiary;
        string BeneAcctNo;
        Bitmap bmp;

        Context context;


        WalletStepTwoBelnoria walletStepTwoBelnoria;

        List<MdlWallet> lst;

        /// <summary>
        /// The only constructor stores the list in lst and leaves IEList null, so every member of
        /// this class reads lst.
        /// </summary>
        public WalletStepTwoAdpByProdDesc(Context context, string category, string subcategory, string product, List<MdlWallet> item)
        {
            this.context = context;
            lst = item;
            this.subcategory = subcategory;
            this.category = category;
            this.product = product;

        }


        /// <summary>
        /// Holds the holder from the latest OnBindViewHolder call; OnClick restyles this holder
        /// directly.
        /// </summary>
        WalletStepTwoHolder h;
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            h = holder as WalletStepTwoHolder;


            h.product.Text = lst[position].product;
            h.product.SetTextColor(Color.Rgb(0, 0, 0));

            if (lst[position].prodsubcode == null)
            { h.prodsubcode.Text = " "; }

            h.prodsubcode.Text = lst[position].prodsubcode;


            h.prodcode.Text = lst[position].prodcode;
            h.proddesc.Text = lst[position].proddesc;
            // The amount is shown with a currency prefix: an Amt of "10.00" reads "RM 10.00".
            h.amt.Text = "RM " + lst[position].Amt;
            // The font is read from the app's assets on every bind.
            Typeface face = Typeface.CreateFromAsset(context.Assets, "fonts/arlrdbd.ttf");
            h.amt.Typeface = face;
            Console.WriteLine(h.prodcode.Text + " " + h.product.Text + " " + h.prodsubcode.Text + " " + h.proddesc.Text + " " + h.amt.Text);

            var option = new RequestOptions().Apply(RequestOptions.SkipMemoryCacheOf(true)).
                                  Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                                 .Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Millisecond)));


            Glide.With(context).Load(lst[position].image).Apply(option).Into(h.image);
            // A recycled holder may still carry the selected style, so each bind resets to a white
            // background and a red amount before checking the selection.
            h.card_view.SetBackgroundResource(Resource.Drawable.white);
            h.amt.SetTextColor(Color.Red);
            // For the selected row, WalletStepThree's static views must already be assigned, or
            // this bind throws. After a tap on position 2, the rebind of position 2 writes its
            // Amt, proddesc, prodcode, prodsubcode and product there.
            if (index == position)
            {
                h.card_view.SetBackgroundResource(Resource.Drawable.RedColorButton);
                h.amt.SetTextColor(Color.White);
                WalletStepThree.amttv.Text = lst[position].Amt;
                WalletStepThree.proddesctv.Text = lst[position].proddesc;
                WalletStepThree.prodcodetv.Text = lst[position].prodcode;
                WalletStepThree.prodsubcodetv.Text = lst[position].prodsubcode;
                WalletStepThree.producttv.Text = lst[position].product;
            }
            else
            {
                h.card_view.SetBackgroundResource(Resource.Drawable.white);
                h.amt.SetTextColor(Color.Red);
            }
        }

        /// <summary>
        /// Reuses the itemtxnhistory row layout; its holder hides the image and every text view but
        /// amt, so each card shows only the amount.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.itemtxnhistory, parent, false);

            var vh = new WalletStepTwoHolder(itemView, OnClick);
            return vh;
        }

        internal class WalletStepTwoHolder : RecyclerView.ViewHolder
        {


            public TextView product;
            public TextView prodcode;
            public TextView prodsubcode;
            public TextView amt;
            public TextView proddesc;
            public ImageView image;
            public ImageView secimage;
            public RelativeLayout rel;
            public Android.Support.V7.Widget.CardView card_view;
            Action<int> listener;

            public WalletStepTwoHolder(View itemView, Action<int> listener) : base(itemView)
            {
                product = itemView.FindViewById<TextView>(Resource.Id.productTxt);
                prodcode = itemView.FindViewById<TextView>(Resource.Id.prodcodetxt);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.prodsubcodetxt);
                proddesc = itemView.FindViewById<TextView>(Resource.Id.proddesctxt);
                amt = itemView.FindViewById<TextView>(Resource.Id.amttxt);
                image = itemView.FindViewById<ImageView>(Resource.Id.imageimg);
                rel = itemView.FindViewById<RelativeLayout>(Resource.Id.relImg);
                card_view = itemView.FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.card_view);
                // Hidden views still receive text and images during binding; only their display is
                // suppressed.
                product.Visibility = ViewStates.Gone;
                prodcode.Visibility = ViewStates.Gone;
                prodsubcode.Visibility = ViewStates.Gone;
                proddesc.Visibility = ViewStates.Gone;
                image.Visibility = ViewStates.Gone;

                this.listener = listener;
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(this.LayoutPosition);
            }
        }






        /// <summary>
        /// Counts lst, the list set by the constructor.
        /// </summary>
        public override int ItemCount => lst.Count();
        void OnClick(int position)
        {
            // Storing the position before NotifyDataSetChanged makes every row rebind, so the old
            // selection turns white and the new one red; tapping 3 after 0 repaints both.
            index = position;
            this.NotifyDataSetChanged();




            // ToString on a null field throws here, so every field of the tapped item but
            // prodsubcode must be non-null; a null prodsubcode, which binding allows too, passes
            // as "".
            var product = lst[position].product.ToString();
            var prodcode = lst[position].prodcode.ToString();
            var prodsubcode = lst[position].prodsubcode?.ToString() ?? "";
            var proddesc = lst[position].proddesc.ToString();
            var amt = lst[position].Amt.ToString();

            // The amount and description views are cleared and then set to the tapped item's
            // values.
            WalletStepThree.amttv.Text = "";
            WalletStepThree.proddesctv.Text = "";

            WalletStepThree.amttv.Text = amt;
            WalletStepThree.proddesctv.Text = proddesc;
            h.card_view.SetBackgroundResource(Resource.Drawable.RedColorButton);
            h.amt.SetTextColor(Color.White);
            // setAmount receives the tapped item's fields plus this adapter's category and
            // subcategory.
            WalletStepThree.setAmount(product, prodcode, prodsubcode, proddesc, amt, category, subcategory);
        }
    }








    /// <summary>
    /// Lists products by name, in black, and image; a tap raises ItemClick and opens
    /// WalletStepPrepaidTwo with the product, category and subcategory as extras.
    /// </summary>
    public class WalletStepTwoAdapterByProduct : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        List<MdlWallet> IEList;
        string subcategory;
        string category;
        Bitmap bmp;

        Context context;


        WalletStepTwoBelnoria walletStepTwoBelnoria;

        List<MdlWallet> lst;

        /// <summary>
        /// This constructor sets only IEList; lst stays null.
        /// </summary>
        public WalletStepTwoAdapterByProduct(Context context, string category, string subcategory, List<MdlWallet> item)
        {
            this.context = context;
            IEList = item;
            this.subcategory = subcategory;
            this.category = category;
        }

        /// <summary>
        /// The activity is also the context, and lst the list that binding and clicks read.
        /// </summary>
        public WalletStepTwoAdapterByProduct(WalletStepTwoBelnoria walletStepTwoBelnoria, string category, string subcategory, List<MdlWallet> lst)
        {
            this.walletStepTwoBelnoria = walletStepTwoBelnoria;
            this.category = category;
            this.subcategory = subcategory;
            this.lst = lst;
            context = walletStepTwoBelnoria;
            IEList = lst;
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as WalletStepTwoHolder;


            // Binding reads IEList, which both constructors set.
            h.product.Text = IEList[position].product;
            h.product.SetTextColor(Color.Rgb(0, 0, 0));


            var option = new RequestOptions().Apply(RequestOptions.SkipMemoryCacheOf(true)).
                           Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                          .Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Millisecond)));


            Glide.With(context).Load(IEList[position].image).Apply(option).Into(h.image);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.itemwalletstep2, parent, false);

            var vh = new WalletStepTwoHolder(itemView, OnClick);
            return vh;
        }

        internal class WalletStepTwoHolder : RecyclerView.ViewHolder
        {


            public TextView product;
            public TextView prodcode;
            public TextView prodsubcode;
            public TextView amt;
            public TextView proddesc;
            public ImageView image;

            Action<int> listener;


            public WalletStepTwoHolder(View itemView, Action<int> listener) : base(itemView)
            {
                product = itemView.FindViewById<TextView>(Resource.Id.productTxt);
                prodcode = itemView.FindViewById<TextView>(Resource.Id.prodcodetxt);
                prodsubcode = itemView.FindViewById<TextView>(Resource.Id.prodsubcodetxt);
                proddesc = itemView.FindViewById<TextView>(Resource.Id.proddesctxt);
                amt = itemView.FindViewById<TextView>(Resource.Id.amttxt);
                image = itemView.FindViewById<ImageView>(Resource.Id.imageimg);


                // prodcode and prodsubcode are hidden; proddesc and amt stay visible with the
                // layout's own content.
                prodcode.Visibility = ViewStates.Gone;
                prodsubcode.Visibility = ViewStates.Gone;


                this.listener = listener;
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(this.LayoutPosition);
            }
        }






        /// <summary>
        /// Counts IEList, falling back to lst when IEList is null; if both are null, LINQ's Count
        /// throws.
        /// </summary>
        public override int ItemCount => (IEList ?? lst).Count();
        /// <summary>
        /// ItemClick runs first; a null product then throws at ToString, and the activity is not
        /// started.
        /// </summary>
        void OnClick(int position)
        {
            Intent intent = new Intent(context, typeof(aldevo.Wallet.Activity.aldevo.Wallet.Activity.WalletStepPrepaidTwo));
            ItemClick?.Invoke(this, position);
            intent.PutExtra("product", IEList[position].product.ToString());
            intent.PutExtra("category", category);
            intent.PutExtra("subcategory", subcategory);
            context.StartActivity(intent);
        }
    }
    /// <summary>
    /// Lists products by name and image from lst; a tap raises ItemClick and opens WalletStepThree,
    /// passing full product details only for the "pay your bills" category.
    /// </summary>
    public class WalletStepTwoAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        string subcategory;
        string category;
        Bitmap bmp;

        int index;
        Context context;

        List<MdlWallet> lst;
        Android.Content.Res.AssetManager mgr;
        public WalletStepTwoAdapter(Context context, string category, string subcategory, List<MdlWallet> item)
        {
            this.context = context;
            lst = item;
            this.subcategory = subcategory;
            this.category = category;
        }


        WalletStepTwoHolder h;
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            h = holder as WalletStepTwoHolder;
            // A null product is shown as a single space.
            h.product.Text = lst[position].product;
            if (lst[position].product == null)
            { h.product.Text = " "; }

            h.product.SetTextColor(Color.Rgb(0, 0, 0));
            // A null prodsubcode is replaced with "" in the list item itself, so a row that has
            // been bound no longer throws at prodsubcode.ToString in OnClick.
            if (lst[position].prodsubcode == null)
            {
                lst[position].prodsubcode = "";

            }


            // The arlrdbd font from the assets is applied to the product name on every bind.
            Typeface face = Typeface.CreateFromAsset(context.Assets, "fonts/arlrdbd.ttf");
            h.product.Typeface = face;
            var option = new RequestOptions().Apply(RequestOptions.SkipMemoryCacheOf(true)).
                                  Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                                 .Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Millisecond)));


            Glide.With(context).Load(lst[position].image).Apply(option).Into(h.image);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.itemwalletstep2, parent, false);

            var vh = new WalletStepTwoHolder(itemView, OnClick);
            return vh;
        }

        internal class WalletStepTwoHolder : RecyclerView.ViewHolder
        {


            public TextView product;
            public TextView prodcode;
            public TextView prodsubcode;
            public TextView amt;
            public TextView proddesc;
            public ImageView image;
            public ImageView secimage;
            Action<int> listener;


            /// <summary>
            /// Only product and image are looked up; prodcode, prodsubcode, amt, proddesc and
            /// secimage stay null, so this adapter touches only those two views.
            /// </summary>
            public WalletStepTwoHolder(View itemView, Action<int> listener) : base(itemView)
            {
                product = itemView.FindViewById<TextView>(Resource.Id.productTxt);
                image = itemView.FindViewById<ImageView>(Resource.Id.imageimg);


                this.listener = listener;
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }

            void itemView_Click(object sender, EventArgs e)
            {
                listener(this.LayoutPosition);
            }
        }









        /// <summary>
        /// Counts lst, the list set by the constructor.
        /// </summary>
        public override int ItemCount => lst.Count();
        void OnClick(int position)
        {


            // Subscribers run before any activity starts.
            if (ItemClick != null)
            {

                ItemClick(this, position);
            }

            // The match ignores case through ToLower, so "Pay Your Bills" takes this branch; a
            // null category throws here.
            if (category.ToLower() == "pay your bills")
            {
                Intent intent = new Intent(context, typeof(WalletStepThree));

                // product, prodcode, proddesc and Amt must be non-null, since ToString on a null
                // field throws before StartActivity.
                intent.PutExtra("product", lst[position].product.ToString());
                intent.PutExtra("prodcode", lst[position].prodcode.ToString());
                intent.PutExtra("proddesc", lst[position].proddesc.ToString());
                intent.PutExtra("amt", lst[position].Amt.ToString());
                intent.PutExtra("category", category);
                intent.PutExtra("subcategory", subcategory);
                var prod = lst[position].prodsubcode.ToString();

                if (prod == null)
                {
                    prod = "";
                }

                intent.PutExtra("prodsubcode", prod);
                context.StartActivity(intent);
            }
            else
            {
                // Other categories pass only product, category and subcategory, so WalletStepThree
                // gets no code, description or amount on this path.
                Intent intentsvtype = new Intent(context, typeof(WalletStepThree));


                intentsvtype.PutExtra("product", lst[position].product.ToString());



                intentsvtype.PutExtra("category", category);
                intentsvtype.PutExtra("subcategory", subcategory);
                context.StartActivity(intentsvtype);

            }
        }
    }
}
