namespace aldevo.Models
{
    public class WalletInfo
    {
        public string AgentCode { get; set; }
        public string PinInfo { get; set; }
        public string AcctNumber { get; set; }
        public string ActType { get; set; }
        public string Amt { get; set; }
        public string AuthToken { get; set; }
        public string BeneAcctNo { get; set; }
        public string Channel { get; set; }
        public double cpBalance { get; set; }
        public string ErrMsg { get; set; }
        public string ICID { get; set; }
        public string Info { get; set; }
        public string MID { get; set; }
        public string Msg { get; set; }
        public string ProdCode { get; set; }
        public string ProdSubCode { get; set; }
        public string ProductInfo { get; set; }
        public string PymtType { get; set; }
        public string RefID { get; set; }
        public int Result { get; set; }
        public string TID { get; set; }
        public string TxnDateTime { get; set; }
        public string TxnID { get; set; }
        public string CatType { get; set; }
        public string BillName { get; set; }
    }
}
