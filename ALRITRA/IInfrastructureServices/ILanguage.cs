/*
 * Declares how to look up one text by key or all texts as a dictionary, replace that dictionary,
 * save it, and change language.
 */
using System.Collections.Generic;
using ALRITRA.Entities;
using ALRITRA.Enums;

namespace ALRITRA.IInfrastructureServices
{
    public interface ILanguage
    {
        string GetValue(string key);

        IDictionary<string, string> GetValues();

        void SetValues(IDictionary<string, string> values);

        void SavePacket();

        void ChangeLanguage();
    }
}
