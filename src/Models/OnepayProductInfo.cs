/*
 * Bundles auth token, channel, merchant and reference identifiers, a category, a timestamp kept as
 * text, product info and message texts.
 */
namespace aldevo.Models
{
    public class OnePayProductInfo
    {
        public string AuthToken { get; set; }
        public string Channel { get; set; }
        public string MID { get; set; }
        public string RefID { get; set; }
        public string CatCode { get; set; }
        public string TxnDateTime { get; set; }
        public string ProdInfo { get; set; }
        public string Message { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Result is an int, so it reads 0 when never set.
        /// </summary>
        public int Result { get; set; }

    }
    
}
