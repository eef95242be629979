/*
 * Extends MdlError with a success flag, error text, access token, message and a BelnoriaResponse.
 */
namespace aldevo.Models
{
   public class PerformTopup : MdlError
    {
        public bool Success { get; set; }
		
		public string ErrorDescription { get; set; }
		
		public string AccessToken { get; set; }
		public string Message { get; set; }
        public BelnoriaResponse op { get; set; }
    }
}
