// Stands in for Firebase Cloud Messaging (Firebase.Messaging, Firebase.Iid) and Azure's NotificationHub type: the device's `push JSON` and `token` run the app's services.
using System.Collections.Generic;
using System.Text.Json;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    /// <summary>A message as FCM delivers it: a JSON with "notification" and/or "data" is that envelope; any other JSON is
    /// a data message whose one value is that JSON.</summary>
    public class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;

        public RemoteMessage(string json)
        {
            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;
            bool envelope = root.ValueKind == JsonValueKind.Object && (root.TryGetProperty("notification", out _) || root.TryGetProperty("data", out _));
            if (!envelope) { Data["message"] = json; return; }
            if (root.TryGetProperty("notification", out var n))
                notification = new Notification { Title = n.TryGetProperty("title", out var t) ? t.ToString() : null, Body = n.TryGetProperty("body", out var b) ? b.ToString() : null };
            if (root.TryGetProperty("data", out var d))
                foreach (var p in d.EnumerateObject()) Data[p.Name] = p.Value.ToString();
        }

        public string From => "fcm";
        public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();
        public Notification GetNotification() => notification;

        public class Notification
        {
            public string Title { get; internal set; }
            public string Body { get; internal set; }
        }
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceIdService : Android.App.Service
    {
        public virtual void OnTokenRefresh() { }
    }

    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        /// <summary>The phone's registration token.</summary>
        public string Token => "fcm-" + Android.Host.Host.DeviceId;
    }
}

namespace WindowsAzure.Messaging
{
    public class NotificationHub : Java.Lang.Object { }
}
