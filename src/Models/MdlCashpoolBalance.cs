namespace aldevo.Models
{
    public class MdlCashpoolBalance
    {
    }
}
