/*
 * Holds one reply record: channel, merchant and order identifiers, msisdn, topupDeno, transaction
 * id, balance, code and message text, audit fields, a name/value pair and a list of msisdnValues
 * entries.
 */
using System.Collections.Generic;

namespace aldevo.Models
{
   public class BelnoriaResponse
    {
		public int id { get; set; }
		public string channelId { get; set; }
		public string merchantId { get; set; }
		public string merchantOrderNo { get; set; }
		public string msisdn { get; set; }
		public int topupDeno { get; set; }
		public string transactionId { get; set; }
		public string apiKey { get; set; }
		public string balance { get; set; }
		public string code { get; set; }
		public string message { get; set; }
		public string createdDate { get; set; }
		public string modifiedDate { get; set; }
		public string createdBy { get; set; }
		public string modifiedBy { get; set; }
		public string name { get; set; }
		public string value { get; set; }
		/// <summary>
		/// Stays null until assigned, because nothing here creates the list.
		/// </summary>
		public List<msisdnValues> msisdnValues { get; set; }

	}
}
