/*
 * Declares name-keyed storage of UnitGroup records: list all names, delete, and save or load by
 * name, with save and load also offered as Task-returning variants.
 */
using System.Threading.Tasks;
using ALRITRA.Entities;

namespace ALRITRA.IInfrastructureServices
{
    public interface IUnitGroupFile
    {
        string[] GetAllNames();
        void DeleteByName(string name);
        void SaveUnitGroup(string name,UnitGroup unitGroup);
        Task SaveUnitGroupAsync(string name, UnitGroup unitGroup);
        UnitGroup GetUnitGroup(string name);
        Task<UnitGroup> GetUnitGroupAsync(string name);
    }
}
