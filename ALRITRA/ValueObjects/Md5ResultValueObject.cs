/*
 * Stores hash bytes and exposes them as hex text.
 */
using System;

namespace ALRITRA.ValueObjects
{
    public class Md5ResultValueObject
    {
        public byte[] Hash { get; set; }
        /// <summary>
        /// Uppercase with dashes removed: bytes 0x0A, 0xFF give "0AFF"; a null Hash throws.
        /// </summary>
        public string HashString { get { return BitConverter.ToString(Hash).Replace("-", ""); } }
    }
}
