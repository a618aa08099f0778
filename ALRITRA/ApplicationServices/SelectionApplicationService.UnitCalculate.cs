/*
 * Adds unit calculation to the selection service by handing the request to _plvApplication and
 * returning its result as is.
 */
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using System;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public partial class SelectionApplicationService:ISelectionApplicationService
    {
        public async Task<UnitCalculateValueObjectDto> GetUnitCalculateValueObjectAsync(UnitCalculateDto dto)
        { 
          // Exceptions from this call surface through the task this method returns.
          return await _plvApplication.UnitCalculate(dto);
        }
    }
}
