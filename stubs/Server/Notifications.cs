// Stands in for the backend's notification services: the admin broadcast and a member's notification deletion.
using Microsoft.AspNetCore.Builder;

namespace Server;

public static class Notifications
{
    public class Template
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public string Body { get; set; }
        public string Type { get; set; }
        public string PictureUrl { get; set; }
    }

    public static void Map(WebApplication app, Store db)
    {
        // Stores the notification once for every member, under one new NSCode.
        app.Post<Template>("SendNotification/SendTemplateNotificationToAllUserAsync", (r, t) =>
        {
            lock (db)
            {
                if (t == null || string.IsNullOrWhiteSpace(t.Title))
                    return new { Success = false, Error = true, NSCode = 0, Recipients = 0 };
                var code = db.Notifications.Select(n => n.NSCode).DefaultIfEmpty(0).Max() + 1;
                foreach (var m in db.Members)
                    db.Notifications.Add(new Notice
                    {
                        NSCode = code, MemberCode = m.Code, Title = t.Title, SubTitle = t.Url, Body = t.Body, Type = t.Type,
                        PictureUrl = t.PictureUrl, CreatedDate = Store.Now()
                    });
                return new { Success = true, Error = false, NSCode = code, Recipients = db.Members.Count };
            }
        });

        app.Get("NotificationHistory/DeleteNotification", r =>
        {
            lock (db)
            {
                var removed = int.TryParse(r.Q("NotificationID"), out var id)
                    && db.Notifications.RemoveAll(n => n.NSCode == id && Store.Same(n.MemberCode, r.Q("MemberCode"))) > 0;
                return new { Success = removed, Error = false };
            }
        });
    }
}
