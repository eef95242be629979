using System;
using SQLite;

namespace aldevo.Models
{
    [Table("NotificationHistoryTB")]
    public class NotificationHistory
    {
        public int NSCode { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Type { get; set; }
        public bool StatusRead { get; set; }
        public string Createdt { get; set; }
        public string Body { get; set; }
        public string Url { get; set; }
        public string PictureUrl { get; set; }
        public string UserCode { get; set; }
        public string IsTitle { get; set; }
        public string IsBody { get; set; }
        public string IsUrl { get; set; }
        public string IsPictureUrl { get; set; }
        public string IsIndivadual { get; set; }
        public string IsGroup { get; set; }

        public class NotificationDelete
        {
            public bool Success { get; set; }
        }
    }
}
