using Android.Graphics;

namespace aldevo
{
    public static class BitmapHelpers2
    {
        public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
        {
            // First we get the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InPurgeable = true, InJustDecodeBounds = true };
            // With InJustDecodeBounds set, DecodeFile only fills OutWidth and OutHeight and
            // allocates no pixels, so reading a large file's size here costs little memory.
            BitmapFactory.DecodeFile(fileName, options);

            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            if (outHeight > height || outWidth > width)
            {
                // The sample size is a whole-number quotient. For a 4000x3000 file with a target
                // of 800x600, width is larger, so it is 3000 / 600 = 5.
                inSampleSize = outWidth > outHeight
                                   ? outHeight / height
                                   : outWidth / width;
            }

            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            // This must be cleared, or the second decode would again return only the bounds and no
            // bitmap.
            options.InJustDecodeBounds = false;
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

            return resizedBitmap;
        }
    }
}
