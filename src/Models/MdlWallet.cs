using System.Collections.Generic;

namespace aldevo.Models
{
    public class MainMdlWallet
    {
        public bool Error { get; set; }
        public List<MdlWallet> lst { get; set; }
    }
    public class MdlWallet
    {
        public string product { get; set; }
        public string prodcode { get; set; }
        public string prodsubcode { get; set; }
        public string proddesc { get; set; }
        public string Amt { get; set; }
        public string image { get; set; }
    }
}
