using SQLite;

namespace aldevo.Models
{
    [Table("AgentLevelsTB")]
    public class MdlAgentLevel
    {
        public string LevelName { get; set; }
    }
    public class StatesMdl
    {
        public string Statename { get; set; }
    }
}
