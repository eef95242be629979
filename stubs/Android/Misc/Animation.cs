// Stands in for Android.Animation's ObjectAnimator (no frames: the property takes its end value when the animation ends) and Android.Views.Animations' AnimationUtils.
using Android.Content;
using Android.Host;

namespace Android.Animation
{
    public class ObjectAnimator : Java.Lang.Object
    {
        readonly Java.Lang.Object target;
        readonly string property;
        readonly int[] values;
        long duration = 300;

        ObjectAnimator(Java.Lang.Object target, string property, int[] values) { this.target = target; this.property = property; this.values = values; }

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) => new ObjectAnimator(target, propertyName, values);

        public ObjectAnimator SetDuration(long duration) { this.duration = duration; return this; }

        /// <summary>The property ("scrollY" is the target's ScrollY) is set to the last value once the duration has passed on the device's clock.</summary>
        public void Start()
        {
            var p = target.GetType().GetProperty(char.ToUpperInvariant(property[0]) + property.Substring(1));
            if (p != null && values.Length > 0) MainThread.Post(() => p.SetValue(target, values[^1]), duration);
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal string Name;
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) =>
            new Animation { Name = Res.Name("Animation", id) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x")) };
    }
}
