// Stands in for android.util.Patterns and the java.util.regex Pattern/Matcher it hands out.
namespace Android.Util
{
    public static class Patterns
    {
        public static readonly Java.Util.Regex.Pattern EmailAddress = new Java.Util.Regex.Pattern(
            "[a-zA-Z0-9+._%\\-]{1,256}@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+");
    }
}

namespace Java.Util.Regex
{
    public class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        internal Pattern(string regex) { this.regex = new System.Text.RegularExpressions.Regex("^(?:" + regex + ")$"); }
        public Matcher Matcher(string input) => new Matcher(regex.IsMatch(input ?? ""));
    }

    public class Matcher : Java.Lang.Object
    {
        readonly bool matches;
        internal Matcher(bool matches) { this.matches = matches; }
        public bool Matches() => matches;
    }
}
