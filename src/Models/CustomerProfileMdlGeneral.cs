/*
 * Three response shapes around customer data, each with an error flag and a sending time kept as
 * text. The first reports whether the email, mobile or ICNO already existed and whether the call
 * succeeded. The other two have a single Existed flag, and the last carries a CustomerMdl instead
 * of a CustomerProfileMdl.
 */
namespace aldevo.Models
{
    public class CustomerProfileMdlGeneral
    {
        public bool EmailExistedBefore { get; set; }
        public bool MobileExistedBefore { get; set; }
        public bool Error { get; set; }
        public bool ICNOExistedBefore { get; set; }
        public bool Success { get; set; }
        public string SendingDateTime { get; set; }
        public CustomerProfileMdl mdl { get; set; }
    }
    public class CustomerProfileMdlGeneral2
    {
        public bool Error { get; set; }
        public bool Existed { get; set; }
        public string SendingDateTime { get; set; }
        public CustomerProfileMdl mdl { get; set; }
    }
    public class CustomerMdlData
    {
        public bool Error { get; set; }
        public bool Existed { get; set; }
        public string SendingDateTime { get; set; }
        public CustomerMdl mdl { get; set; }
    }
}
