/*
 * Implements IBase64 over UTF-8 bytes: Encode turns text into Base64 and Decode turns it back,
 * with null input treated as empty.
 */
using System;
using System.Text;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// Base64实现类（UTF-8）
    /// </summary>
    public class CommonBase64 : IBase64
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Encode(string source)
        {
            // A null source becomes zero bytes, so it encodes to an empty string.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source ?? string.Empty));
        }

        /// <summary>
        /// 解码
        /// </summary>
        public string Decode(string source)
        {
            // A null source decodes to an empty string; text that is not valid Base64 makes
            // Convert.FromBase64String throw FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(source ?? string.Empty));
        }
    }
}
