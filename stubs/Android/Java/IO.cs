// Stands in for java.io.File: a path in the phone's file system (the app's data folder).
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }

        public string AbsolutePath { get; }
        public override string ToString() => AbsolutePath;
    }
}
