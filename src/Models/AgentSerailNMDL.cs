/*
 * SQLite row for an agent's item, keyed by serial number, with the price stored as text.
 */
using SQLite;

namespace aldevo.Models
{
     public class AgentSerailNMDL
    {
		[PrimaryKey] 
		public string SerialNumber { get; set; }
		[MaxLength(50)]
		public string ItemPrice { get; set; }
		public string ItemName { get; set; }
		public string CreatedTime { get; set; }
	}
}
