/*
 * Keeps one language's key-to-text table in memory, loaded from and saved to a JSON file named
 * after the current Language in a Languages folder under DirectoryPath. Language defaults to en,
 * so SaveValues before any LoadValues writes en.json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ALRITRA.UpdateUtils
{
    public class International
    {
        public string DirectoryPath { get; set; } = "";

        /// <summary>
        /// Plain string joining, so DirectoryPath needs a trailing separator: "App\\" gives
        /// "App\\Languages\\".
        /// </summary>
        private string LanguagePath => DirectoryPath + "Languages\\";

        public Enums.LanguageType Language { get; set; }

        public IDictionary<string, string> Values { get; set; }

        public International()
        {
            if (Values == null)
            {
                Values = new Dictionary<string, string>();
            }
        }

        public void LoadValues(Enums.LanguageType language)
        {
            Language = language;
            // Clearing first means a missing file leaves an empty table instead of the previous
            // language's entries.
            Values.Clear();
            //Check Local Path
            if (!System.IO.Directory.Exists(LanguagePath))
            {
                System.IO.Directory.CreateDirectory(LanguagePath);
            }
            if (System.IO.File.Exists(string.Format("{0}{1}.json", LanguagePath, Language)))
            {
                // Replaces the whole table with the file's contents, for example from
                // Languages\\zh_CN.json when language is zh_CN.
                Values = JsonConvert.DeserializeObject<IDictionary<string, string>>(
                    System.IO.File.ReadAllText(string.Format("{0}{1}.json", LanguagePath, Language)));
            }
        }

        public void SaveValues()
        {
            // Check Local Path
            if (!System.IO.Directory.Exists(LanguagePath))
            {
                System.IO.Directory.CreateDirectory(LanguagePath);
            }
            //Save Key-Text
            System.IO.File.WriteAllText(
                string.Format("{0}{1}.json", LanguagePath, Language),
                JsonConvert.SerializeObject(Values));
        }
    }
}
