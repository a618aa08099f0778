/*
 * Holds one language entry as settable properties with no validation: numeric id, name, Chinese
 * name, an integer status, an integer sort position and a string key.
 */
namespace ALRITRA.Dtos
{
    public class LanguageDto
    {
        public int Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string ChineseName
        {
            get;
            set;
        }
        public int status
        {
            get;
            set;
        }
        public int Sort
        {
            get;
            set;
        }
        public string Key
        {
            get;
            set;
        }
    }
}
