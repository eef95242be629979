namespace aldevo.Models
{
    public class DataBundle
    {
        public DataBundle DataBundleInfo { get; set; }
    }
    public class DataBundleInfo
    {
        public string title { get; set; }
        public string price { get; set; }
        public string validityDays { get; set; }
        public string comeWith { get; set; }
        /// <summary>
        /// Get-only, and no constructor here sets it, so it defaults to null.
        /// </summary>
        public string allowRenewPlan { get; }
        public string allowStopPlan { get; set; }
        public string backgroundColor { get; set; }


    }
}
