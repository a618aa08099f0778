/*
 * Builds a ConditionalSelection entity from its DTO. Plain values are copied directly. Nested
 * objects and lists go back through the AutoMapper instance held by the resolution context, so
 * each one uses whatever map is configured for its own type.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using System.Collections.Generic;

namespace ALRITRA.AutomapperConverts
{
    /// <summary>
    /// ConditionalSelectionDto → ConditionalSelection
    /// </summary>
    public class ConditionalSelectionDtoConvert : ITypeConverter<ConditionalSelectionDto, ConditionalSelection>
    {
        public ConditionalSelection Convert(ConditionalSelectionDto src, ConditionalSelection dest, ResolutionContext context)
        {
            var mapper = context.Mapper;
            // A new object is always created, so any destination instance AutoMapper passes in is
            // discarded. Members not set here keep their constructor defaults.
            dest = new ConditionalSelection()
            {
                BasicConfiguration = mapper.Map<CondBasicConfig>(src.BasicConfiguration),
                CondParallelConnection = mapper.Map<CondParallelConnection>(src.CondParallelConnection),
                CoolingStandard = src.CoolingStandard,
                HeatingStandard = src.HeatingStandard,
                IsParallel = src.IsParallel,
                MachineInfos = mapper.Map<IList<MachineInfo>>(src.MachineInfos),
                ModelIndex = src.ModelIndex,
                ParallelConnections = mapper.Map<IList<ParallelConnection>>(src.ParallelConnections),
                CondWorkingCond = mapper.Map<CondWorkingCondPara>(src.CondWorkingCond)
            };

            return dest;
        }
    }
}
