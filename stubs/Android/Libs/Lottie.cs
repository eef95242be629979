// Stands in for Lottie's LottieAnimationView (Com.Airbnb.Lottie): keeps the animation asset and whether it plays; nothing is drawn.
using Android.Content;
using Android.Graphics;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : Android.Widget.ImageView
    {
        string animation;
        bool loop, playing;
        ColorFilter filter;

        public LottieAnimationView(Context context) : base(context) { }

        public void SetAnimation(string assetName) => animation = assetName;
        public void Loop(bool loop) => this.loop = loop;
        public void PlayAnimation() => playing = true;
        public void AddColorFilter(ColorFilter colorFilter) => filter = colorFilter;

        public override string Describe() =>
            ((animation != null ? "anim=" + animation + (playing ? loop ? " playing loop" : " played" : "") : "") + (filter != null ? " tinted" : "") + " " + base.Describe()).Trim();
    }
}
