/*
 * Response holding error and status strings along with the user record they describe.
 */
namespace aldevo.Models
{
    public class AgentScannedItemsMDL
    {
        public string Error { get; set; }
        public string Status { get; set; }
        public GeneralUser User { get; set; }
    }
}
