/*
 * Dialog fragment that inflates a result layout, looks up its edit texts and input layouts, and
 * wires a close button that dismisses the dialog. The edit texts are static, so other code can
 * read or fill them without a reference to the dialog. They keep pointing at the views of the most
 * recently created dialog.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace aldevo
{
    public class SummaryDialog : DialogFragment
    {
        Button BtnClose, BtnSubmit;
        Android.Support.Design.Widget.TextInputLayout Status_layout, NumberItem_layout, AgentName_layout, TransactionTime_layout;
        /// <summary>
        /// Static and shared by every instance; each OnCreateView overwrites them with the newest
        /// dialog's views.
        /// </summary>
        public static EditText StatusSFEdit, NumerOfItemView_Edit, AgentNameView_Edit, TransactionTimeView_Edit;
        ImageView resultIV;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            
            var view = inflater.Inflate(Resource.Layout.dialog_nondig_result_layout, container, true);
            NumerOfItemView_Edit = view.FindViewById<EditText>(Resource.Id.save_NumOfItem);
            AgentNameView_Edit = view.FindViewById<EditText>(Resource.Id.AgentName);
            TransactionTimeView_Edit = view.FindViewById<EditText>(Resource.Id.TransactionTime);

            NumberItem_layout = view.FindViewById<Android.Support.Design.Widget.TextInputLayout>(Resource.Id.NumItem_layout);
            AgentName_layout = view.FindViewById<Android.Support.Design.Widget.TextInputLayout>(Resource.Id.AgentName_layout);
            TransactionTime_layout = view.FindViewById<Android.Support.Design.Widget.TextInputLayout>(Resource.Id.TransactionTime_layout);
           
            BtnClose = view.FindViewById<Button>(Resource.Id.ResultBtnClose);
            // The handler subscribed here is removed again in Dispose.
            BtnClose.Click += BtnClose_Click;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            
            // Dismissing closes the dialog; the static edit-text references are not cleared by
            // this.
            this.Dismiss();

        }

        /// <summary>
        /// The click handler is detached only when disposing is true, after the base dispose has
        /// run, so the button no longer refers back to this fragment.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                BtnClose.Click -= BtnClose_Click;
            }
        }
    }
}
