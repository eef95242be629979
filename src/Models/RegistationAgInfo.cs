/*
 * Gathers the fields of one agent record in a single object: identity, addresses, level, bank
 * details, sponsor and upline links, status, points, agreement version, merchant keys, business
 * details and contact and owner details. Every field is a string, so nothing here parses,
 * validates or converts values. Callers handle any formats themselves.
 */
namespace aldevo.Models
{
    public class RegistationAgInfo
    {
		public string AgentCode { get; set; }
		public string AgentName { get; set; }
		public string ICno { get; set; }
		/// <summary>
		/// DOB, Modified_Date and RegisterDate are plain strings, and no date format is enforced
		/// here.
		/// </summary>
		public string DOB { get; set; }
		public string Add1 { get; set; }
		public string Add2 { get; set; }
		public string Add3 { get; set; }
		public string AgentLevel { get; set; }
		public string PhoneNo { get; set; }
		public string AEmail { get; set; }
		public string Bankcode { get; set; }
		public string Bankname { get; set; }
		public string Bankacc { get; set; }
		public string Accname { get; set; }
		public string ProfilePic { get; set; }
		public string AllBranch { get; set; }
		public string Modified_Date { get; set; }
		/// <summary>
		/// DeleteInd, Logout and FirstTimeLogin are strings as well, so a flag holds whatever text
		/// the caller stores in it.
		/// </summary>
		public string DeleteInd { get; set; }
		public string referal_id { get; set; }
		public string SponsorCode { get; set; }
		public string BreakAwayCode { get; set; }
		public string Status { get; set; }
		public string UplineTree { get; set; }
		public string RegisterDate { get; set; }
		public string TagCode { get; set; }
		public string Logout { get; set; }
		public string FirstTimeLogin { get; set; }
		/// <summary>
		/// Both point balances are held as text, so arithmetic on them needs a parse first.
		/// </summary>
		public string PointBalanceAccumulated { get; set; }
		public string PointBalanceRealTime { get; set; }
		public string CurrentAgreementVersion { get; set; }
		public string attach_receipt { get; set; }
		public string transaction_no { get; set; }
		public string MID { get; set; }
		public string AuthKey { get; set; }
		/// <summary>
		/// IC sits beside ICno, ContactIC and OwnerIC. Nothing in this class links or checks them
		/// against each other.
		/// </summary>
		public string IC { get; set; }
		public string CompanyName { get; set; }
		public string BusinessAddress { get; set; }
		public string Postcode { get; set; }
		public string BusinessRegistrationNumber { get; set; }
		public string PhoneModel { get; set; }
		public string ContactPhoneOffice { get; set; }
		public string ContactName { get; set; }
		public string ContactIC { get; set; }
		public string ContactNoMobile { get; set; }
		public string ContactEmail { get; set; }
		public string OwnerName { get; set; }
		public string OwnerIC { get; set; }
		public string OwnerContactNo { get; set; }
		public string OwnerEmail { get; set; }
	}
}
