/*
 * Wraps a single msisdn string in an object of its own.
 */
namespace aldevo.Models
{
    public class ORegistationInfo
    {

        public string msisdn { get; set; }
    }
}
