// Stands in for Android.Annotation (the TargetApi attribute).
using System;

namespace Android.Annotation
{
    [AttributeUsage(AttributeTargets.All)]
    public class TargetApiAttribute : Attribute
    {
        public int Value { get; set; }
    }
}
