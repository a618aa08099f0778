/*
 * Wraps one shared International instance. Init sets its folder and loads a language;
 * GetInternationalText then reads from that table.
 */
using ALRITRA.UpdateUtils.Enums;

namespace ALRITRA.UpdateUtils
{
    public static class InternationalHelper
    {
        private static International _international = new International();

        public static void Init(string path,LanguageType language)
        {
            _international.DirectoryPath = path;
            _international.LoadValues(language);
        }

        public static string GetInternationalText(string key)
        {
            // An unknown key is stored as its own text and saved at once, so the key itself is
            // returned and appears in the file.
            if (!_international.Values.ContainsKey(key))
            {
                _international.Values.Add(key, key);
                _international.SaveValues();
            }
            return _international.Values[key];
        }
    }
}
