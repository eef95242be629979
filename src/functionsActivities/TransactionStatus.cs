using Android.App;

namespace aldevo.functionsActivities
{
    [Activity(Label = "TransactionStatus")]
    public class TransactionStatus : Activity
    {
    }
}
