// Stands in for java.io.File (a path in the phone's file system, the app's data folder) and FileOutputStream.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        /// <summary>No parent: the path is under the phone's root (its data folder here).</summary>
        public File(File dir, string name) : this(System.IO.Path.Combine(dir?.AbsolutePath ?? Android.Host.Host.DataDir, name)) { }
        public string Path => AbsolutePath;

        public string AbsolutePath { get; }
        public override string ToString() => AbsolutePath;
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream stream;
        public FileOutputStream(string name, bool append) { stream = new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create); }
        public void Write(byte[] buffer) => stream.Write(buffer, 0, buffer.Length);
        public void Flush() => stream.Flush();
    }

    public class FileNotFoundException : Java.Lang.Exception
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}
