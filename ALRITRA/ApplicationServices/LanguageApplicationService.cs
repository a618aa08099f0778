/*
 * Wraps a language repository and an ILanguage component behind result DTOs for switching the
 * active language, listing available languages, and reading and saving translated values. The
 * active language is kept in the static ALRITRAConsts.Lanaguage, so a change made here applies
 * process-wide.
 */
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public class LanguageApplicationService : ILanguageApplicationService
    {
        private readonly ILanguageRepository _languageRepository;
        private readonly ILanguage _language;
        public LanguageApplicationService(ILanguageRepository languageRepository, ILanguage language)
        {
            _languageRepository = languageRepository;
            _language = language;
        }

        public ChangeLanguageResultDto ChangeLanguage(string language)
        {
            var result = new ChangeLanguageResultDto()
            {
                OldLanguage = ALRITRAConsts.Lanaguage
            };
            // Strips the "language." prefix, so "language.en" becomes "en"; a null argument throws
            // here, before the static is touched.
            ALRITRAConsts.Lanaguage = language.Replace("language.", "");
            result.Language = ALRITRAConsts.Lanaguage;
            // Runs only after the static has been updated; unlike GetValue, any exception from it
            // reaches the caller instead of being reported in the result.
            this._language.ChangeLanguage();
            result.Result = true;
            result.Message = string.Empty;
            return result;
        }
        public IList<string> GetLanguages()
        {
            // Only each entry's Key is returned, in the order the repository gives.
            return _languageRepository.GetList().Select(o => o.Key).ToList();
        }
        public async Task<IList<string>> GetLanguagesAsync()
        {
            return (await _languageRepository.GetListAsync()).Select(o => o.Key).ToList();
        }

        public GetValueResultDto GetValue(string key)
        {
            var result = new GetValueResultDto();
            // Failures from the component come back as Result false with the exception message
            // instead of being thrown.
            try
            {
                result.Value = _language.GetValue(key);
                result.Result = true;
                result.Message = string.Empty;
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.Message = ex.Message;
            }
            return result;
        }

        public GetValuesResultDto GetValues()
        {
            var result = new GetValuesResultDto();
            try
            {
                result.Values = _language.GetValues();
                result.Result = true;
                result.Message = string.Empty;
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.Message = ex.Message;
            }
            return result;
        }

        public void SaveLanguage(SaveLangaugeFileDto dto)
        {
            // SetValues runs before SavePacket, and neither call is guarded, so exceptions reach
            // the caller.
            this._language.SetValues(dto.Values);
            this._language.SavePacket();
        }
    }
}
