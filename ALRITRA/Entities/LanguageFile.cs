/*
 * Bundles a string-to-string Packet dictionary with a Sign string.
 */
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    public class LanguageFile
    {
        public IDictionary<string, string> Packet { get; set; }

        public string Sign { get; set; }
    }
}
