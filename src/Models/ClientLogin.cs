/*
 * Username and password pair sent for a client login.
 */
namespace aldevo.Models
{
    public class ClientLogin
    {
        public string username { get; set; }
        public string password { get; set; }
    }
}
