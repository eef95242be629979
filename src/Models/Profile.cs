/*
 * Profile response extending MdlError with a success flag and an MdlLogin.
 */
namespace aldevo.Models
{
    public class Profile : MdlError
    {
        public bool Success { get; set; }
        public MdlLogin mdl { get; set; }

    }
}
