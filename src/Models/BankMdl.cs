/*
 * Result carrying an error flag, whether bank details exist, and the details.
 */
namespace aldevo.Models
{
   public class BankMdl
    {
        public bool Error { get; set; }
        public bool Existed { get; set; }
        public AgentBankDetails Mdl { get; set; }
    }
}
