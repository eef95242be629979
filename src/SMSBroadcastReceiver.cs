/*
 * Receives incoming SMS broadcasts through the attribute-declared filter at high priority. For
 * each PDU in the intent it rebuilds the message and shows the sender and body in a toast. It then
 * passes the body to the listener set through setOnReceiveSMSListener. After the call, the address
 * and body of the last processed message remain in the protected fields.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Util;
using Android.Widget;

namespace aldevo
{
    [BroadcastReceiver]
    [IntentFilter(new[] { "android.provider.Telephony.SMS_RECEIVED" }, Priority = (int)IntentFilterPriority.HighPriority)]
    public class SMSBroadcastReceiver : BroadcastReceiver
    {
        // Same action string as the one in the intent filter above.
        public static readonly string INTENT_ACTION = "android.provider.Telephony.SMS_RECEIVED";

        protected string message;
        protected string address = "";

        // Stays null until a listener is set; the null-conditional call below then skips the
        // notification.
        private OnReceiveSMSListener mOnReceiveSMSListener;

        public interface OnReceiveSMSListener
        {
            void onReceived(string message);
        }

        public void setOnReceiveSMSListener(OnReceiveSMSListener onReceiveSMSListener)
        {
            this.mOnReceiveSMSListener = onReceiveSMSListener;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            //Get Bundle object contained in the SMS intent passed in
            if (intent.HasExtra("pdus"))
            {
                // One broadcast can carry several PDUs, for example the parts of a long message,
                // and each part is decoded, shown and reported separately.
                foreach (var sms in (Java.Lang.Object[])intent.Extras.Get("pdus"))
                {
                    //extract SmsMessage object from the pdu
                    var smsMessage = SmsMessage.CreateFromPdu((byte[])sms);
                    // These fields are overwritten on every PDU, so only the last part's values
                    // remain.
                    address = smsMessage.OriginatingAddress;
                    message = smsMessage.MessageBody;

                    Toast.MakeText(context, "Number : " + address + "Message: " + message, ToastLength.Short).Show();

                    //send message to target Activity
                    mOnReceiveSMSListener?.onReceived(message);
                }
            }
        }
    }
}
