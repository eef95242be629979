/*
 * Outcome flags for a bank change request: success and error.
 */
namespace aldevo.Models
{
    public class MdlRequestChangeBank
    {
        public bool Success { get; set; }
        public bool Error { get; set; }
        
    }
}
