/*
 * Declares Base64 encoding and decoding of strings, implemented over UTF-8 by CommonBase64.
 */
namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// Base64编码接口
    /// </summary>
    public interface IBase64
    {
        string Encode(string source);
        string Decode(string source);
    }
}
