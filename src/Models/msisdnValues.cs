/*
 * Describes one entry of BelnoriaResponse.msisdnValues, with amount, id and belnoRiaId kept as
 * ints and the free, point, validity and audit fields kept as strings.
 */
namespace aldevo.Models
{
    public class msisdnValues
    {
		public int amount { get; set; }
		public string createdBy { get; set; }
		public string reatedDate { get; set; }
		public string dataId { get; set; }
		public string free { get; set; }
		public string freeData { get; set; }
		public string freeSms { get; set; }
		public string freeVoice { get; set; }
		public int id { get; set; }
		public string modifiedBy { get; set; }
		public string modifiedDate { get; set; }
		public int belnoRiaId { get; set; }
		public string point { get; set; }
		public string validity { get; set; }
	}
}
