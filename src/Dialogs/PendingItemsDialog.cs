/*
 * Three near-identical dialog fragments let the agent, the stockist or the customer view or
 * discard the serial items waiting in local SQLite storage. Each one inflates the same
 * Pending_Items_Layout, starts a looping Lottie animation, and starts an unawaited load of its own
 * temp items into itemsTodoTemp. Delete All checks that list, asks the repository to clear the
 * matching items, and on success zeroes the matching pending counter on
 * LoginMainPage.AgentsSellerBuyer and closes. View Items closes the dialog and opens the matching
 * scan activity (AgentScanItem, StockistScanItem or CustomerScanItem); the close icon only
 * dismisses.
 */
using System;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using aldevo.Models;
using aldevo.Pos;
using aldevo.Sqlite;

namespace aldevo.Dialogs
{
    /// <summary>
    /// Dialog for Quick improvement Instant access in actions
    /// </summary>
    [Activity(Label = "PendingItemsDialog", Theme = "@style/Theme.AppCompat.transparents")]
    public class PendingItemsDialog : DialogFragment
    {
        /// <summary>
        /// Created in OnCreateView just before the load starts, so both the load and the later
        /// delete handler find it set.
        /// </summary>
        private RepositorySqlTBConn repositorySqlTBConn;

        /// <summary>
        /// Stays null until the async load finishes or if it throws; the delete handler treats null
        /// and an empty list as "nothing to delete".
        /// </summary>
        private System.Collections.Generic.List<MdlSerialProductTEMP> itemsTodoTemp;

        private ImageView CloseBtn;
        private Button ViewItemsBtn;
        private Button DeleteAllBtn;
        /// <summary>
        /// Static, so every instance of this class shares one reference, and it points at the
        /// animation view of the most recently created dialog.
        /// </summary>
        private static LottieAnimationView animation_view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            // Window features must be requested before the dialog's content is set, which
            // DialogFragment does after this returns; this removes the title bar.
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.Pending_Items_Layout, container, false);

            repositorySqlTBConn = new RepositorySqlTBConn();
            // Not awaited: the view is built and returned while the query runs, so a Delete All
            // tap before the query completes sees a null list and reports nothing to delete.
            LoadAgentItemsLocalDB();

            CloseBtn = (ImageView)view.FindViewById(Resource.Id.btnCloseDialog);
            CloseBtn.Click += CloseBtn_Click;

            ViewItemsBtn = (Button)view.FindViewById(Resource.Id.ViewItemsBtn);
            ViewItemsBtn.Click += ViewItemsBtn_Click;

            DeleteAllBtn = (Button)view.FindViewById(Resource.Id.DeleteAllBtn);
            DeleteAllBtn.Click += DeleteAllBtn_Click;

            // Clears the root view's background so the dialog's content sits over the activity
            // with no fill of its own.
            view.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            //Animation
            animation_view = (LottieAnimationView)view.FindViewById(Resource.Id.animation_view);
            // Lottie loads this path from the app's assets; the animation loops indefinitely, and
            // a click sound is played once when the view is created.
            animation_view.SetAnimation("Logo/ready_to_upload.json");
            animation_view.Loop(true);
            animation_view.PlayAnimation();
            animation_view.SoundEffectsEnabled = true;
            animation_view.PlaySoundEffect(SoundEffects.Click);

            return view;
        }

        /// <summary>
        /// The guard uses the list from the last load, not the table itself, so the repository
        /// delete runs only when that load saw at least one item. If the delete returns false, no
        /// toast is shown and the dialog stays open.
        /// </summary>
        private void DeleteAllBtn_Click(object sender, EventArgs e)
        {
            if (itemsTodoTemp == null || itemsTodoTemp.Count == 0)
            {
                Toast.MakeText(this.Activity, "No items found to delete", ToastLength.Short).Show();
            }
            else
            {
                bool deleted = repositorySqlTBConn.DeleteAllAgentTempItems();
                if (deleted)
                {
                    Toast.MakeText(this.Activity, "All Items has been deleted", ToastLength.Short).Show();
                    // Resets the shared agent pending count to match the now-empty table; this
                    // happens only after the delete reports success.
                    LoginMainPage.AgentsSellerBuyer.PendingAgentItems = 0;
                    Dismiss();
                }
            }


        }

        private void ViewItemsBtn_Click(object sender, EventArgs e)
        {
            // The intent takes the host activity as its context and is built before Dismiss; the
            // activity is then started through the fragment.
            Android.Content.Intent intent = new Android.Content.Intent(this.Activity, typeof(AgentScanItem));
            Dismiss();
            StartActivity(intent);
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// async void, so callers cannot await it or observe its errors. Any exception from the
        /// query or from Reverse is swallowed, leaving whatever the assignment last stored, which
        /// is null before any successful load.
        /// </summary>
        public async void LoadAgentItemsLocalDB()
        {
            try
            {
                itemsTodoTemp = await repositorySqlTBConn.GetAllAgentTempItems();
                // List.Reverse works in place; for example [A, B, C] becomes [C, B, A]. Only the
                // count is read in this class, so the order does not change what Delete All does.
                itemsTodoTemp.Reverse();
            }
            catch (Exception e1) { }

        }


    }



/// <summary>
/// Dialog for Quick improvement Instant access in actions
/// </summary>
[Activity(Label = "PendingItemsDialog_Stockist", Theme = "@style/Theme.AppCompat.transparents")]
public class PendingItemsDialog_Stockist : DialogFragment
{
    private RepositorySqlTBConn repositorySqlTBConn;

    /// <summary>
    /// Filled by GetAllAgentTempItems1 with MdlSerialProductStockistTEMP rows. It stays null until
    /// that load completes, and the delete handler treats null the same as an empty list.
    /// </summary>
    private System.Collections.Generic.List<MdlSerialProductStockistTEMP> itemsTodoTemp;

    private ImageView CloseBtn;
    private Button ViewItemsBtn;
    private Button DeleteAllBtn;
    private static LottieAnimationView animation_view;

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
    }

    public override Dialog OnCreateDialog(Bundle savedInstanceState)
    {
        var dialog = base.OnCreateDialog(savedInstanceState);
        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
        return dialog;
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {

        View view = inflater.Inflate(Resource.Layout.Pending_Items_Layout, container, false);

        repositorySqlTBConn = new RepositorySqlTBConn();
        // Unawaited, as in the agent dialog; a Delete All tap before the load finishes reports
        // nothing to delete.
        LoadStockistItemsLocalDB();

        CloseBtn = (ImageView)view.FindViewById(Resource.Id.btnCloseDialog);
        CloseBtn.Click += CloseBtn_Click;

        ViewItemsBtn = (Button)view.FindViewById(Resource.Id.ViewItemsBtn);
        ViewItemsBtn.Click += ViewItemsBtn_Click;

        DeleteAllBtn = (Button)view.FindViewById(Resource.Id.DeleteAllBtn);
        DeleteAllBtn.Click += DeleteAllBtn_Click;

        view.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

        //Animation
        animation_view = (LottieAnimationView)view.FindViewById(Resource.Id.animation_view);
        animation_view.SetAnimation("Logo/ready_to_upload.json");
        animation_view.Loop(true);
        animation_view.PlayAnimation();
        animation_view.SoundEffectsEnabled = true;
        animation_view.PlaySoundEffect(SoundEffects.Click);

        return view;
    }

    private void DeleteAllBtn_Click(object sender, EventArgs e)
    {
        if (itemsTodoTemp == null || itemsTodoTemp.Count == 0)
        {
            Toast.MakeText(this.Activity, "No items found to delete", ToastLength.Short).Show();
        }
        else
        {
            // Uses the stockist delete and resets the stockist pending counter.
            bool deleted = repositorySqlTBConn.DeleteAllAgentTempItems1();
            if (deleted)
            {
                Toast.MakeText(this.Activity, "All Items has been deleted", ToastLength.Short).Show();
                // Only PendingStockistItems is reset; the agent and customer counters are left as
                // they are.
                LoginMainPage.AgentsSellerBuyer.PendingStockistItems = 0;
                Dismiss();
            }
        }


    }

    private void ViewItemsBtn_Click(object sender, EventArgs e)
    {
        // Same order as the agent dialog: build the intent, dismiss, then open StockistScanItem.
        Android.Content.Intent intent = new Android.Content.Intent(this.Activity, typeof(StockistScanItem));
        Dismiss();
        StartActivity(intent);
    }

    private void CloseBtn_Click(object sender, EventArgs e)
    {
        Dismiss();
    }

    /// <summary>
    /// Exceptions from the query or from Reverse are swallowed silently, so a failed load looks the
    /// same as an empty table to the delete handler.
    /// </summary>
    public async void LoadStockistItemsLocalDB()
    {
        try
        {
            itemsTodoTemp = await repositorySqlTBConn.GetAllAgentTempItems1();

            itemsTodoTemp.Reverse();
        }
        catch (Exception e1) { }

    }


}




    /// <summary>
    /// Dialog for Quick improvement Instant access in actions
    /// </summary>
    public class PendingItemsDialog_Customer : DialogFragment
        {


            private RepositorySqlTBConn repositorySqlTBConn;

            /// <summary>
            /// The customer's pending serials, loaded by GetAllCustomerTempItems; deletion targets the
            /// customer table.
            /// </summary>
            private System.Collections.Generic.List<CustomerTempSerailMDL> itemsTodoTemp;

            private ImageView CloseBtn;
            private Button ViewItemsBtn;
            private Button DeleteAllBtn;
            /// <summary>
            /// Static and shared by every customer dialog instance, separately from the static
            /// fields of the other two classes.
            /// </summary>
            private static LottieAnimationView animation_view;


            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);


            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                var dialog = base.OnCreateDialog(savedInstanceState);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                return dialog;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {

                View view = inflater.Inflate(Resource.Layout.Pending_Items_Layout, container, false);

                repositorySqlTBConn = new RepositorySqlTBConn();
                // The load is not awaited; once it has finished it says when there is nothing to delete.
                LoadCustomerItemsLocalDB();

                CloseBtn = (ImageView)view.FindViewById(Resource.Id.btnCloseDialog);
                CloseBtn.Click += CloseBtn_Click;

                ViewItemsBtn = (Button)view.FindViewById(Resource.Id.ViewItemsBtn);
                ViewItemsBtn.Click += ViewItemsBtn_Click;

                DeleteAllBtn = (Button)view.FindViewById(Resource.Id.DeleteAllBtn);
                DeleteAllBtn.Click += DeleteAllBtn_Click;



                view.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                //Animation
                animation_view = (LottieAnimationView)view.FindViewById(Resource.Id.animation_view);
                animation_view.SetAnimation("Logo/ready_to_upload.json");
                animation_view.Loop(true);
                animation_view.PlayAnimation();
                animation_view.SoundEffectsEnabled = true;
                animation_view.PlaySoundEffect(SoundEffects.Click);

                return view;
            }

            /// <summary>
            /// The same guard as in the other dialogs. Because the load also shows this toast for
            /// an empty list, an empty table can produce the message once on opening and again on
            /// each tap.
            /// </summary>
            private void DeleteAllBtn_Click(object sender, EventArgs e)
            {
            //customer
                if (itemsTodoTemp == null || itemsTodoTemp.Count == 0)
                {
                    Toast.MakeText(this.Activity, "No items found to delete", ToastLength.Short).Show();
                }
                else
                {
                    // Deletes customer temp items and resets PendingCustomerItems.
                    bool deleted = repositorySqlTBConn.DeleteAllCustomerTempItems();
                    if (deleted)
                    {
                        Toast.MakeText(this.Activity, "All Items has been deleted", ToastLength.Short).Show();
                        // Runs only after a successful delete; a false result keeps the counter
                        // and leaves the dialog open.
                        LoginMainPage.AgentsSellerBuyer.PendingCustomerItems = 0;
                        Dismiss();
                    }
                }


            }

            private void ViewItemsBtn_Click(object sender, EventArgs e)
            {
                // Opens CustomerScanItem after dismissing, mirroring the other two dialogs.
                Android.Content.Intent intent = new Android.Content.Intent(this.Activity, typeof(CustomerScanItem));
                Dismiss();
                StartActivity(intent);
            }

            private void CloseBtn_Click(object sender, EventArgs e)
            {
                Dismiss();
            }

            /// <summary>
            /// Unlike the other two loaders, this one reports an empty or failed load itself, after
            /// the try/catch, so the user learns on opening that Delete All has nothing to act on.
            /// </summary>
            public async void LoadCustomerItemsLocalDB()
            {
                try
                {
                    itemsTodoTemp = await repositorySqlTBConn.GetAllCustomerTempItems();
                    itemsTodoTemp.Reverse();
                }
                catch (Exception e1) { }

                // Runs after the catch as well, so a query that threw, leaving the list null,
                // gives the same toast as an empty table.
                if (itemsTodoTemp == null || itemsTodoTemp.Count == 0)
                {
                    Toast.MakeText(this.Activity, "No items found to delete", ToastLength.Short).Show();
                }

            }


        }
    }
