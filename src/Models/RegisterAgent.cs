/*
 * Extends MdlError with a Success flag and a Status string.
 */
namespace aldevo.Models
{
    public class RegisterAgent : MdlError
    {

        public bool Success { get; set; }

        public string Status { get; set; }


    }
}
