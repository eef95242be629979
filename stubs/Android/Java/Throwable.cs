// Stands in for java.lang.Throwable, the base of the Java exceptions the stand-ins throw.
namespace Java.Lang
{
    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message) { }
        public void PrintStackTrace() => System.Console.Error.WriteLine(ToString());
    }
}
