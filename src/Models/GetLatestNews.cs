namespace aldevo.Models
{
    public class GetLatestNews
    {
    }
}
