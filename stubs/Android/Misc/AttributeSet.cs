// Stands in for android.util.AttributeSet (a layout element's attributes; the host applies them itself).
namespace Android.Util
{
    public interface IAttributeSet { }
}
