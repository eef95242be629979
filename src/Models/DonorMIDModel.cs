/*
 * List response of DonorMID values with an error flag.
 */
using System.Collections.Generic;

namespace aldevo.Models
{
    public class DonorMIDModel
    {
        public string DonorMID { get; set; }
    }
    public class MainDonorMID
    {
        public bool Error { get; set; }
        public List<DonorMIDModel> lst { get; set; }
    }
}
