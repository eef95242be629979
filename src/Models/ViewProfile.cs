namespace aldevo.Models
{
    public class ViewProfile
    {
    }
}
