// Stands in for Activity.Application: the app's one Application context.
namespace Android.App
{
    public partial class Activity
    {
        public Application Application => (Application)Application.Context;
    }
}
