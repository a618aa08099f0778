using AutoMapper;
using log4net;
using ALRITRA.CalculateFormual.Models;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.Logger.Abstractions;
using ALRITRA.Models;
using System;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public partial class SelectionApplicationService:ISelectionApplicationService
    {
        public async Task<UnitCalculateValueObjectDto> GetUnitCalculateValueObjectAsync(UnitCalculateDto dto)
        { 
          return await _plvApplication.UnitCalculate(dto);
        }
    }
}
