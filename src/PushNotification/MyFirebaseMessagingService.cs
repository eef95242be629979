/*
 * Receives Firebase push messages and turns each message body into a NotificationHistory parsed
 * from JSON, then acts on its Type. "UpdateStock" logs in again with the stored credentials and
 * reloads the agent profile and serial numbers into local SQLite. "ForceUpdate" and "Suspend"
 * clear local agent data, mark the member as logged out and open the update or login screen.
 * "AlertUpdate" opens an update alert. Any other type is saved to notification history and shown
 * as a system notification. SendNotification creates repositorySqlTBConn before it calls
 * LoginRequest, which relies on that field.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Firebase.Messaging;
using global::Android.Util;
using Android.Views;
using Android.Widget;
using WindowsAzure.Messaging;
using Newtonsoft.Json;
using aldevo.Sqlite;
using aldevo.Models;
using aldevo.functionsActivities;

namespace aldevo.PushNotification
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";
        // Shared by SendNotification and LoginRequest. It is replaced with a new instance for
        // every message, so LoginRequest only works after SendNotification has assigned it.
        RepositorySqlTBConn repositorySqlTBConn;
        NotificationHistory notification;
        MdlLoginData GetAgentInfoSNData;
        string APKNumber;
        public override void OnMessageReceived(RemoteMessage message)
        {
            Log.Debug(TAG, "From: " + message.From);
            // A message with a notification payload uses its body. A data-only message uses the
            // first value in its data map.
            if (message.GetNotification() != null)
            {
                Log.Debug(TAG, "Notification Message Body: " + message.GetNotification().Body);
                this.SendNotification(message.GetNotification().Body);
            }
            else
            {
                // An empty data map makes First() throw here, outside the try block in
                // SendNotification, so the exception leaves OnMessageReceived.
                this.SendNotification(message.Data.Values.First());
            }
        }
        void SendNotification(string messageBody)
        {

            ISharedPreferences prf = PreferenceManager.GetDefaultSharedPreferences(this);
            ISharedPreferencesEditor edt = prf.Edit();
            // Missing credentials come back as empty strings and are sent to the login request as
            // they are.
            var MemberID = prf.GetString("MemberID", "");
            var Password = prf.GetString("MemberPass", "");

            repositorySqlTBConn = new RepositorySqlTBConn();
            try
            {
                // Any failure while parsing or handling the message, including a body that is not
                // valid NotificationHistory JSON, is caught and logged below, and the message is
                // then dropped.
                notification = JsonConvert.DeserializeObject<NotificationHistory>(messageBody);
                // Messages without a Title are ignored completely, including the control types
                // below.
                if (!String.IsNullOrEmpty(notification.Title))
                {
                    // Type is matched against exact, case-sensitive strings. Anything unrecognised
                    // falls through to the history and notification branch.
                    if (notification.Type == "UpdateStock")
                    {
                        // The boolean result is not checked here. Success or failure shows up only
                        // through the toasts that LoginRequest posts.
                        LoginRequest(MemberID, Password);
                    }
                    else if (notification.Type == "ForceUpdate")
                    {

                        
                        // NewTask is needed because the activity is started from a service context
                        // rather than from an activity.
                        var intent = new Intent(this, typeof(UpdateApp_New));
                        intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                        PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);
                        // Removes the agent profile and all local data before the flags are
                        // written. Commit writes them synchronously, so they are stored before the
                        // update screen opens.
                        repositorySqlTBConn.DeleteAgentProfileItem();
                        repositorySqlTBConn.DeleteAllDataTB();
                        edt.PutBoolean("ForceUpdate", true);
                        edt.PutBoolean("MLoggedIn", false);
                        edt.Commit();
                        ApplicationContext.StartActivity(intent);
                    }
                    else if (notification.Type == "AlertUpdate")
                    {
                        var intent = new Intent(this, typeof(AppUpdate_Alert));
                        intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                        PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);
                        ApplicationContext.StartActivity(intent);
                    }
                    else if(notification.Type == "Suspend")
                    {
                        // Unlike ForceUpdate, suspension deletes only the agent profile and keeps
                        // the other local tables.
                        Intent loginIntent = new Intent(this, typeof(Login.LoginMainUO));
                        loginIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                        PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, loginIntent, PendingIntentFlags.OneShot);
                        repositorySqlTBConn.DeleteAgentProfileItem();
                        edt.PutBoolean("MLoggedIn", false);
                        edt.Commit();
                        ApplicationContext.StartActivity(loginIntent);
                    }
                    else
                    {

                        // The message is stored in history and its NSCode saved as last_msg_NSCode
                        // before the user sees anything, so the viewer opened from the
                        // notification can find it.
                        repositorySqlTBConn.AddNotificationOnmsg(notification);
                        edt.PutInt("last_msg_NSCode", notification.NSCode);
                        edt.Commit();
                        var intent = new Intent(this, typeof(NotificationViewer));
                        intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                        PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);
                        var notificationBuilder = new Notification.Builder(this)
                            .SetSmallIcon(Resource.Drawable.aldevogt3)
                            .SetContentTitle(notification.Title)
                            .SetContentText(notification.SubTitle)
                            .SetAutoCancel(true)
                            .SetContentIntent(pendingIntent);
                        var notificationManager = NotificationManager.FromContext(this);
                        // Every notification is posted with id 0, so each new message replaces the
                        // one still showing.
                        notificationManager.Notify(0, notificationBuilder.Build());

                        // After posting the notification, ResumeActivity is also started in a new
                        // task.
                        Intent intentNew = new Intent(this.ApplicationContext, typeof(ResumeActivity));
                        intentNew.SetFlags(ActivityFlags.NewTask);
                        this.ApplicationContext.StartActivity(intentNew);
                    }

                }

            }
            catch (Exception x)
            {
                // Logs the exception with the message tag. The push is then dropped without retry.
                Log.Error(TAG, "Push message not handled: " + x);
            }

        }
        // Makes a blocking GET request to the login API, with MemberID and Password URL-escaped
        // (null becomes empty) and the app version taken from a string resource. It saves the
        // returned profile and serial numbers to SQLite. It returns true only when the profile is
        // stored and the serial data is either stored or reported as absent or errored. Each
        // outcome is reported through a toast posted to the main looper, because this code does
        // not run on the UI thread.
        public bool LoginRequest(string MemberID, string Password)
        {
            APKNumber = Resources.GetString(Resource.String.MyAPPVersion);
            var request = (HttpWebRequest)WebRequest.Create(new Uri(MainActivity_MVVM.URLSource.Api("https://members.example/agent_ws/api/Login/test?MemberCode=" + Uri.EscapeDataString(MemberID ?? "") + "&Password=" + Uri.EscapeDataString(Password ?? "") + "&ApkVersion=" + APKNumber)));
            request.ContentType = "text/html";
            request.Method = "GET";
            // The request times out after 5000 milliseconds.
            request.Timeout = 5000;

            try
            {
                using (var response1 = request.GetResponse() as HttpWebResponse)
                {
                    if (response1.StatusCode == System.Net.HttpStatusCode.OK)

                    {
                        var result = new System.IO.StreamReader(response1.GetResponseStream()).ReadToEnd();
                        GetAgentInfoSNData = JsonConvert.DeserializeObject<MdlLoginData>(result);

                        // A blank body counts as failure L401.
                        if (string.IsNullOrWhiteSpace(result))
                        {
                            new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Error L401 Login failed , Please try again", ToastLength.Short).Show());
                            return false;
                        }
                        else
                        {
                            // The checks run in order and the first one that fails picks the
                            // message. For example, Error false, ValidApk true and Existed false
                            // gives the "Check your Id and Password" toast, whatever AgentActive
                            // holds.
                            if (GetAgentInfoSNData.Error)
                            {
                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Error L402 Login failed , Please try again", ToastLength.Short).Show());
                                return false;
                            }
                            else if (!GetAgentInfoSNData.ValidApk)
                            {
                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Login failed, Please update your app", ToastLength.Short).Show());
                                return false;
                            }
                            else if (!GetAgentInfoSNData.Existed)
                            {
                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Login failed, Please Check your Id and Password", ToastLength.Short).Show());
                                return false;
                            }
                            else if (!GetAgentInfoSNData.AgentActive)
                            {
                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Login failed, Please activate your account", ToastLength.Short).Show());
                                return false;
                            }
                            else if (GetAgentInfoSNData.AgentActive)
                            {
                                // If the profile cannot be saved, the serial data is not processed
                                // and the result is LS402.
                                if (repositorySqlTBConn.InsertAgentProfileItem(GetAgentInfoSNData.mdl))
                                {
                                    // An error or an empty serial set still counts as a successful
                                    // login, because the profile is already saved. The user gets
                                    // the catalog toast instead.
                                    if (!GetAgentInfoSNData.SerialData.Error)
                                    {
                                        if (GetAgentInfoSNData.SerialData.Existed)
                                        {
                                            // A failure while inserting the serial numbers returns
                                            // false with LS401, even though the profile insert
                                            // above has already succeeded.
                                            if (repositorySqlTBConn.InsertAllSerailNumbers(GetAgentInfoSNData.SerialData.lst))
                                            {
                                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "ECoool", ToastLength.Short).Show());
                                                return true;
                                            }
                                            else
                                            {
                                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Error LS401 failed to download data, Please try again", ToastLength.Short).Show());
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Check out Meldetia Catalog to purchase some items", ToastLength.Short).Show());
                                            return true;
                                        }

                                    }
                                    else
                                    {
                                        new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Check out Meldetia Catalog to purchase some items", ToastLength.Short).Show());
                                        return true;
                                    }
                                }
                                else
                                {
                                    new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Error LS402 failed to download data, Please try again", ToastLength.Short).Show());
                                    return false;
                                }

                            }
                            else
                            {
                                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "zLogin failed, Please activate your account", ToastLength.Short).Show());
                                return false;
                            }
                        }
                    }
                    else if (response1.StatusCode == System.Net.HttpStatusCode.RequestTimeout)
                    {
                        new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Connection Timeout: LG01", ToastLength.Short).Show());
                        return false;
                    }
                    else
                    {
                        // The status name is appended straight after "LG02" with no separator. For
                        // example, 202 Accepted gives "Connection Timeout: LG02Accepted".
                        var statusText = "Connection Timeout: LG02" + response1.StatusCode;
                        new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, statusText, ToastLength.Short).Show());
                        return false;
                    }

                }
            }
            catch (WebException ex)
            {
                // A WebException covers timeouts, connection failures and HTTP error statuses,
                // which HttpWebRequest raises as exceptions. All of them are reported as LG03.
                new Handler(Looper.MainLooper).Post(() => Toast.MakeText(this, "Connection Timeout LG03", ToastLength.Short).Show());
                return false;
            }



        }
    }
}
