/*
 * Holds one platform key record, with an error flag and description alongside the ID, key, name
 * and creation date, all as strings.
 */
namespace aldevo.Models
{
    public class Platformkey
    {
        public bool Error { get; set; }

        public string ErrorDescription { get; set; }
        public string ID { get; set; }
        public string encryptionkey { get; set; }
        public string PlatformName { get; set; }
        public string datecreated { get; set; }
       
    }
}
