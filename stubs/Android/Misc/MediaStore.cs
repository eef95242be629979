// Stands in for android.provider.MediaStore: the camera's capture intent and the phone's photo library (a picked photo's uri gives its bitmap).
namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE", ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");

                /// <summary>The library photo at the uri: a file uri is read from the phone's files, a library uri is that photo.</summary>
                public static Android.Graphics.Bitmap GetBitmap(Android.Content.ContentResolver cr, Android.Net.Uri url) =>
                    url.Scheme == "file" ? Android.Graphics.BitmapFactory.DecodeFile(new System.Uri(url.ToString()).LocalPath)
                        ?? throw new Java.IO.FileNotFoundException(url.ToString())
                    : new Android.Graphics.Bitmap { Format = "jpeg", Source = url.ToString() };
            }
        }
    }
}
