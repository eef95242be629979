using SQLite;

namespace aldevo.Models
{
    public class ContactSupport
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
