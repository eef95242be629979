/*
 * Wraps one data bundle description. Every DataBundleInfo field, including price, validity days
 * and background colour, is a string, so callers must parse these values themselves.
 */
namespace aldevo.Models
{
    public class DataBundle
    {
        public DataBundleInfo DataBundleInfo { get; set; }
    }
    public class DataBundleInfo
    {
        public string title { get; set; }
        public string price { get; set; }
        public string validityDays { get; set; }
        public string comeWith { get; set; }
        public string allowRenewPlan { get; set; }
        public string allowStopPlan { get; set; }
        public string backgroundColor { get; set; }


    }
}
