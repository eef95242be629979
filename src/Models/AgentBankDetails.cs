namespace aldevo.Models
{
    public class AgentBankDetails
    {
        public string BankName { get; set; }
        public string AccountName { get; set; }
        public string AccountNo { get; set; }
    }
}
