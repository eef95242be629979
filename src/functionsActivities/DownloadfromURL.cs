/*
 * An empty class with only a parameterless constructor and no other members.
 */
using Android.Content;

namespace aldevo.functionsActivities
{
    public class DownloadfromURL
    {
        public DownloadfromURL()
        {
        }
    }
}
