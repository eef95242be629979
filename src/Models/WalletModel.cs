namespace aldevo.Models
{
    public class WalletModel
    {
        public bool resulttx { get; set; }
    }
}
