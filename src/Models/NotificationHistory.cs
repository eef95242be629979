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
        public DateTime Createdt { get; set; }
    }
}
