/*
 * Holds the path of one image to upload, as a string.
 */
namespace aldevo.Models
{
    public class UploadImage
    {
        public string imagepath { get; set; }
    }
}
