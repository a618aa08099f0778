/*
 * Computes MD5 digests of a byte array or of a file's contents, either as raw 16 bytes or as a
 * 32-character uppercase hex string. The byte overloads swallow every exception and return null,
 * and the hex overloads build on them by stripping BitConverter's dashes, so the bytes {0x0A,
 * 0xFF} become "0A-FF" and then "0AFF".
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace UpdateApplication.Utils
{
    public static class Md5Helper
    {
        /// <summary>
        /// Hash编码
        /// </summary>
        /// <param name="bs"><see cref="byte"/>数组</param>
        /// <returns><see cref="byte"/>数组</returns>
        public static byte[] GetHash(byte[] bs)
        {
            byte[] result = null;
            // This is created outside the try, and the catch swallows everything, so Dispose below
            // runs whether hashing succeeds or fails.
            MD5 md5 = MD5.Create();
            try
            {
                result = md5.ComputeHash(bs);
            }
            catch { }
            md5.Dispose();
            return result;
        }

        /// <summary>
        /// Hash编码
        /// </summary>
        /// <param name="file"><see cref="FileInfo"/></param>
        /// <returns><see cref="byte"/>数组</returns>
        public static byte[] GetHash(FileInfo file)
        {
            byte[] result = null;
            MD5 md5 = MD5.Create();
            try
            {
                // A missing or unreadable file throws here, and the catch turns that into a null
                // result.
                using (var stream = file.OpenRead())
                {
                    result = md5.ComputeHash(stream);
                }
            }
            catch { }
            md5.Dispose();
            return result;
        }

        /// <summary>
        /// Hash编码
        /// </summary>
        /// <param name="bs"><see cref="byte"/>数组</param>
        /// <returns>编码后的字符串</returns>
        public static string GetHashHex(byte[] bs) => BitConverter.ToString(GetHash(bs)).Replace("-", "");

        /// <summary>
        /// Hash编码
        /// </summary>
        /// <param name="file"><see cref="FileInfo"/></param>
        /// <returns>编码后的字符串</returns>
        public static string GetHashHex(FileInfo file) => BitConverter.ToString(GetHash(file)).Replace("-", "");
    }
}
