namespace aldevo.Wallet.Model
{
    /// <summary>
    /// Row model for the service tiles; image is a picture URL.
    /// </summary>
    public class Services
    {
        public string image { get; set; }
        public string category { get; set; }
        public string subcategory { get; set; }
    }
}
