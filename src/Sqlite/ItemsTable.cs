/*
 * Maps one row of the ItemsTB table for sqlite-net, keyed by an auto-numbered Id.
 */
using System;

using SQLite;

namespace aldevo.Sqlite
{
    [Table("ItemsTB")]
    public class ItemsTable
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [MaxLength(50)]
        public string ItemName { get; set; }
        public string ItemSerialNumber { get; set; }
        public string ItemPrice { get; set; }
        public DateTime CreatedAt { get; set; } 
        public bool Checked { get; set; }

        /// <summary>
        /// Ignore keeps this computed title out of the table. ToLocalTime treats a CreatedAt of
        /// Unspecified kind as UTC.
        /// </summary>
        [Ignore]
        public string ReadableTitle
        {
            get
            {
                return $"{ItemName} Created At {CreatedAt.ToLocalTime()}";
            }
        }
    }

    
}
