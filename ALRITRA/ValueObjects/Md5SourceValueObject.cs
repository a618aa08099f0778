/*
 * Carries the input to be hashed as raw bytes or text, plus a file flag.
 */
namespace ALRITRA.ValueObjects
{
    public class Md5SourceValueObject
    {
        public bool IsFile { get; set; }
        public byte[] Data { get; set; }
        public string DataString { get; set; }
    }
}
