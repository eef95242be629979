namespace aldevo.Models
{
   public class PerformTopupInfo
    {
        public string channelId { get; set; }
        public string merchantId { get; set; }
        public string merchantOrderNo { get; set; }
        public string msisdn { get; set; }
        /// <summary>
        /// topupDeno is a string here, while BelnoriaResponse holds it as an int.
        /// </summary>
        public string topupDeno { get; set; }
        public string AgentCode { get; set; }

        public string keyword { get; set; }



      
    }
}
