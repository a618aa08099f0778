/*
 * Flattens a MachineBrandCrewModel entity into a CrewModelPriceDto by copying seven identifying
 * and certification fields one to one, with no lookups or nested mapping.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;

namespace ALRITRA.AutomapperConverts
{
    /// <summary>
    /// <see cref="MachineBrandCrewModel"/> 转换为 <see cref="CrewModelPriceDto"/>
    /// </summary>
    public class MachineBrandCrewModel2CrewModelPriceDtoConverter : ITypeConverter<MachineBrandCrewModel, CrewModelPriceDto>
    {
        public CrewModelPriceDto Convert(MachineBrandCrewModel src, CrewModelPriceDto dest, ResolutionContext context)
        {
            // The passed-in destination is replaced. Any CrewModelPriceDto member not assigned
            // below stays at its default value.
            dest = new CrewModelPriceDto()
            {
                Id = src.Id,
                AhriAuth = src.AhriAuth,
                BrandId = src.BrandId,
                CrewModel = src.CrewModel,
                EuroventAuth = src.EuroventAuth,
                Frequency = src.Frequency,    
                MachineId = src.MachineId,
            };

            return dest;
        }
    }
}
