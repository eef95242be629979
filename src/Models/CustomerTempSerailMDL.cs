/*
 * SQLite row in table CustomerSerialTEMPTB, with an auto-increment id, an item serial,
 * description, price, code, buyer and seller agents, and a checked flag.
 */
using System;
using SQLite;

namespace aldevo.Models
{
    [Table("CustomerSerialTEMPTB")]
    public class CustomerTempSerailMDL
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [MaxLength(50)]
public string ShortDesc { get; set; }
        public string SerialNo { get; set; }

          public decimal SellPrice_1 { get; set; }

        public string Item_Code { get; set; }

        public string BuyerAgent { get; set; }

        public string SellerAgent { get; set; }
        DateTime createdAt;
        /// <summary>
        /// Read-only: returns createdAt converted to local time. A value of Unspecified kind, such
        /// as the default, is treated as UTC by ToLocalTime.
        /// </summary>
        public DateTime CreatedAt { get { return createdAt.ToLocalTime(); } }
        public bool Checked { get; set; }


    }
}
