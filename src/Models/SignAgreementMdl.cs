namespace aldevo.Models
{
    public class SignAgreementMdl
    {
        public bool Success { get; set; }
        public bool Error { get; set; }
    }
}
