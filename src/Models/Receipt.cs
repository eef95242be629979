/*
 * MdlReceiptData wraps an MdlReceipt with error and existence flags and a description. Receipt has
 * no members.
 */
namespace aldevo.Models
{
    public class MdlReceipt
    {
        public string ReceiptNo { get; set; }
    }

    public class MdlReceiptData
    {
        public bool Error { get; set; }
        public bool Existed { get; set; }
        public string desc { get; set; }
        public MdlReceipt mdl { get; set; }
    }

    public class Receipt
    {
    }
}
