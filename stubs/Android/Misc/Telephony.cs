// Stands in for android.telephony.SmsMessage: a PDU here is the UTF-8 text "FROM\nBODY" the device's `sms` command sends.
namespace Android.Telephony
{
    public class SmsMessage : Java.Lang.Object
    {
        public string OriginatingAddress { get; private set; }
        public string MessageBody { get; private set; }

        public static SmsMessage CreateFromPdu(byte[] pdu)
        {
            var s = System.Text.Encoding.UTF8.GetString(pdu);
            var i = s.IndexOf('\n');
            return new SmsMessage { OriginatingAddress = s.Substring(0, i), MessageBody = s.Substring(i + 1) };
        }
    }
}
