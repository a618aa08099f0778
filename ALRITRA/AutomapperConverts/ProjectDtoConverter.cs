/*
 * Builds a Project entity from its DTO. The selection list and the unit group are delegated to the
 * context's mapper, and the tab index is copied directly.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using System.Collections.Generic;

namespace ALRITRA.AutomapperConverts
{
    /// <summary>
    /// ProjectDto → Project
    /// </summary>
    public class ProjectDtoConverter : ITypeConverter<ProjectDto, Project>
    {
        public Project Convert(ProjectDto src, Project dest, ResolutionContext context)
        {
            var mapper = context.Mapper;
            // Each ConditionalSelectionDto in the list goes through the mapper configured for that
            // pair, and the passed-in destination is discarded.
            dest = new Project()
            {
                ConditionalSelections = mapper.Map<IList<ConditionalSelection>>(src.ConditionalSelections),
                TabItemSelectIndex = src.TabItemSelectIndex,
                EngineeringUnit=mapper.Map<UnitGroup>(src.EngineeringUnit)
            };

            return dest;
        }
    }
}
