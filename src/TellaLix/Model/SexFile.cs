/*
 * Carries a file's raw bytes with its name and MIME type; the constructor sets all three together.
 */
namespace TellaLix.Model
{
    public class SexFile
    {
        public byte[] Binary { get; set; }
        public string FileName { get; set; }
        public string MimeType { get; set; }

        public SexFile(byte[] binary, string fileName, string mimeType)
        {
            this.Binary = binary;
            this.FileName = fileName;
            this.MimeType = mimeType;
        }
    }
}
