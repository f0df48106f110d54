/*
 * SaveAs creates the folder Path if it is missing, then writes to the name UploadFileName builds.
 * The Path property hides System.IO.Path inside the class, hence the full name in the calls.
 */
using System.IO;
using System.Web;

namespace Tools
{
    /// <summary>Saves a posted file as NewFileName_ID plus the file's extension under Path.</summary>
    public class Upload
    {
        public string Path { get; set; }
        public string NewFileName { get; set; }
        public int ID { get; set; }
        public HttpPostedFile PostedFile { get; set; }

        public string UploadFileName
        {
            // Example: "logo", ID 7 and a posted "Photo.PNG" give "logo_7.png"; a file without an
            // extension gives "logo_7".
            get { return string.Format("{0}_{1}{2}", NewFileName, ID, System.IO.Path.GetExtension(PostedFile.FileName).ToLowerInvariant()); }
        }

        public void SaveAs()
        {
            Directory.CreateDirectory(Path);
            PostedFile.SaveAs(System.IO.Path.Combine(Path, UploadFileName));
        }
    }
}
