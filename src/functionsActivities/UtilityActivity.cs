using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using aldevo.Dialogs;
using aldevo.FragmentDialog;

namespace aldevo.functionsActivities
{
    [Activity(Label = "Functions", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class UtilityActivity : AppCompatActivity
    {
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Utility_layout);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.Title = "Functions";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            // One line per tile: its view id and the screen or dialog it opens.
            Tile(Resource.Id.cardViewCatalog, typeof(CatalogActivity));
            Tile(Resource.Id.cardviewwallet, typeof(Wallet.Activity.WalletStepOne));
            Tile(Resource.Id.cardViewCommission, typeof(Commision));
            Tile(Resource.Id.cardViewIncome, typeof(achievementActivity));
            Tile(Resource.Id.cardViewBonus, typeof(BounceActivity));
            Tile(Resource.Id.carViewStockHistory, typeof(StockistHistory));
            Tile(Resource.Id.carViewTransaction, typeof(Transaction));
            Tile(Resource.Id.TermsCardView, typeof(TermsAndConditions));
            Tile(Resource.Id.cardViewSalesKit, typeof(SalesKit));
            Tile(Resource.Id.cardViewRank, typeof(RankActivity));
            Tile(Resource.Id.EditProfRelative, typeof(UserProfile));
            Tile(Resource.Id.cardViewRegister, typeof(AgentReg));
            Tile(Resource.Id.btnSync, typeof(Sync));
            Tile(Resource.Id.cardviewInventory, typeof(InventoryActivity.InventoryActivity));
            Tile(Resource.Id.cardviewPos, () => new SyncItemsDialog().Show(FragmentManager, "SyncItemsDialog"));
            Tile(Resource.Id.btnTransaction, typeof(Wallet.Activity.TransactionHistory));
            Tile(Resource.Id.NotiClickRelative, typeof(NotificationMngmnt));
            Tile(Resource.Id.cardViewAgreement, () => new AgrmntDialog().Show(FragmentManager, "AgrmntDialog"));
            Tile(Resource.Id.bankDeitailsbtn, () => new UserBankDetails_Dialog().Show(FragmentManager, "UserBankDetails_Dialog"));
            Tile(Resource.Id.VersionClickRelative, () => new AppUpdateDialog().Show(FragmentManager, "AppUpdateDialog"));

            FindViewById<RadioButton>(Resource.Id.radio_google).Checked = prefs.GetBoolean("radio_google", false);
            FindViewById<RadioButton>(Resource.Id.radio_zxing).Checked = prefs.GetBoolean("radio_zxing", false);
            FindViewById<RadioGroup>(Resource.Id.DefaultScannerRG).CheckedChange += (s, e) =>
            {
                editor.PutBoolean("radio_google", e.CheckedId == Resource.Id.radio_google);
                editor.PutBoolean("radio_zxing", e.CheckedId == Resource.Id.radio_zxing);
                editor.Apply();
            };
        }

        void Tile(int id, Type screen)
        {
            Tile(id, () => StartActivity(new Intent(this, screen)));
        }

        void Tile(int id, Action open)
        {
            FindViewById<View>(id).Click += delegate { open(); };
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
    }
}
