namespace aldevo.Models
{
    public class WalletResponseModel
    {
        public string cpBalance { get; set; }
        public string ErrMsg { get; set; }
        public string Info { get; set; }
        public string Msg { get; set; }
        public string ProductInfo { get; set; }
        public string RefID { get; set; }
        public string Result { get; set; }
        public string TxnID { get; set; }
    }
}
