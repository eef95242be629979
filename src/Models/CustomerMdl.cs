namespace aldevo.Models
{
    public class CustomerMdl
    {
    }
}
