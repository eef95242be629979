/*
 * Holds AgentName, AgentID and AgentHP string values for a scanned agent.
 */
namespace aldevo.Pos {
	public class ScannedAgentInfo {
		public string AgentName { get; set; }
		public string AgentID { get; set; }
		public string AgentHP { get; set; }
	}
}
