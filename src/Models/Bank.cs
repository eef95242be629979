/*
 * Bank list result: an error flag plus an array of bank names.
 */
namespace aldevo.Models
{
    public class Bank
    {
        public bool Error { get; set; }
        public LstBank[] lst { get; set; }
    }
    public class LstBank
    {
        public string Bankname { get; set; }
    }
}
