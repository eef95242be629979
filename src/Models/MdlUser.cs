namespace aldevo.Models
{
    public class MdlUser
    {
        public string AgentLevel { get; set; }
    }
}
