/*
 * CashpoolBalance extends MdlError and adds its own Error flag, a detailed info object and
 * retBalance, a balance kept as a string. CashpoolBalanceBalanceInfo holds identifiers,
 * credentials and transaction fields as strings, while cpBalance is numeric and Result an integer.
 */
namespace aldevo.Models
{
    public class CashpoolBalance: MdlError
    {
           public bool Error { get; set; }
        public CashpoolBalanceBalanceInfo mdl { get; set; }
        public string retBalance { get; set; }
    }
    public class CashpoolBalanceBalanceInfo
    {

        public string PersonID { get; set; }
        public string AgentCode { get; set; }
        public string AuthToken { get; set; }
        public string Channel { get; set; }
        public string MID { get; set; }
        public string PIN { get; set; }
        public string TID { get; set; }
        public string RefID { get; set; }
        public string TxnDateTime { get; set; }
        public double cpBalance { get; set; }
        public string ErrMsg { get; set; }
        public int Result { get; set; }
    }
}
