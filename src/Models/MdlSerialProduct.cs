using System;
using System.Collections.Generic;
using SQLite;

namespace aldevo.Models
{
    [Table("AgentSerialTB")]
    public class MdlSerialProduct
    {
        public string SerialNo { get; set; }
        public string ShortDesc { get; set; }
        public string Item_Code { get; set; }
        public decimal SellPrice_1 { get; set; }
        public bool ReservedItem { get; set; }
        public DateTime CreatedDate { get; set; }
    }
    [Table("AgentSerialTEMPTB")]
    public class MdlSerialProductTEMP
    {
        [PrimaryKey]
        public string SerialNo { get; set; }
        public string ShortDesc { get; set; }
        public decimal SellPrice_1 { get; set; }
        public bool Checked { get; set; }
    }
    [Table("StockistSerialTEMPTB")]
    public class MdlSerialProductStockistTEMP
    {
        public string SerialNo { get; set; }
        public string ShortDesc { get; set; }
        public decimal SellPrice_1 { get; set; }
        public bool Checked { get; set; }
    }
    public class MdlSerialProductData : MdlError
    {
        public bool Existed { get; set; }
        public List<MdlSerialProduct> lst { get; set; }
    }
}
