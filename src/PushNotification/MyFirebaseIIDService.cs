/*
 * Runs as an Android service registered for the Firebase instance-ID event. When the device token
 * is refreshed, it logs the new token, loads the stored member ID and member type from the default
 * shared preferences, and passes the token to SendRegistrationToServer.
 */
using Android.App;
using Firebase.Iid;
using System.Net.Http;
using Android.Util;
using WindowsAzure.Messaging;
using Android.Preferences;
using Android.Content;

namespace aldevo.PushNotification
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
        NotificationHub hub;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        string MemberID;
        string MemberType;


        public override void OnTokenRefresh()
        {
            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "FCM token: " + refreshedToken);
            // Uses "nomember" and "Guest" when no member has been saved in preferences yet.
            MemberID = prefs.GetString("MemberID", "nomember");
            MemberType = prefs.GetString("MemberType", "Guest");


            SendRegistrationToServer(refreshedToken);
        }
        void SendRegistrationToServer(string token)
        {
        }
    }
}
