/*
 * Works on unit groups addressed by Name: listing them all as name and settings pairs, fetching
 * one group's settings, saving a group under a name, and deleting one. Listing, fetching and
 * saving each come in a blocking and a Task form, while deleting has only a blocking form.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IUnitGroupApplicationService
    {
        IList<UnitGroupWithNameDto> GetUnitGroups();
        Task<IList<UnitGroupWithNameDto>> GetUnitGroupsAsync();

        void DeleteUnitGroup(DeleteUnitGroupDto dto);

        UnitGroupDto GetUnitGroup(GetUnitGroupDto dto);
        Task<UnitGroupDto> GetUnitGroupAsync(GetUnitGroupDto dto);

        void SaveUnitGroup(SaveUnitGroupDto dto);
        Task SaveUnitGroupAsync(SaveUnitGroupDto dto);
    }
}
