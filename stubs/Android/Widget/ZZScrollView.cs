// temp
namespace Android.Widget { public class ScrollView : FrameLayout { public ScrollView(Android.Content.Context c) : base(c) { } } }
