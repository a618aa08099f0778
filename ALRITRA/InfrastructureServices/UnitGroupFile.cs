/*
 * Stores each UnitGroup as a JSON file named after the group under ALRITRAConsts.UnitGroupPath,
 * serializing with Newtonsoft.Json and reading and writing the text through the injected
 * IFileTools. Loading returns null when the file is absent, saving creates the folder first, and
 * deleting a missing file does nothing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ALRITRA.Entities;
using ALRITRA.IInfrastructureServices;
using Newtonsoft.Json;

namespace ALRITRA.InfrastructureServices
{
    public class UnitGroupFile : IUnitGroupFile
    {
        private readonly IFileTools _fileTools;

        public UnitGroupFile(IFileTools fileTools)
        {
            _fileTools = fileTools;
        }

        public UnitGroup GetUnitGroup(string name)
        {
            // Stays null and is returned as such when no file exists for the name, so callers must
            // check for null.
            UnitGroup unitGroup = null;
            string filePath = Path.Combine(ALRITRAConsts.UnitGroupPath, $"{name}.json");
            if (File.Exists(filePath))
            {
                unitGroup = JsonConvert.DeserializeObject<UnitGroup>(_fileTools.ReadText(filePath));
            }

            return unitGroup;
        }

        public async Task<UnitGroup> GetUnitGroupAsync(string name)
        {
            UnitGroup unitGroup = null;
            string filePath = Path.Combine(ALRITRAConsts.UnitGroupPath, $"{name}.json");
            if (File.Exists(filePath))
            {
                unitGroup = JsonConvert.DeserializeObject<UnitGroup>(await _fileTools.ReadTextAsync(filePath));
            }

            return unitGroup;
        }

        public void SaveUnitGroup(string name, UnitGroup unitGroup)
        {
            var file = new FileInfo(Path.Combine(ALRITRAConsts.UnitGroupPath, $"{name}.json"));
            // Creating the directory first lets a save succeed even when the unit group folder
            // does not exist yet.
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }

            // The whole serialized group is passed to IFileTools as a single line.
            _fileTools.WriteText(file.FullName, new List<string> {JsonConvert.SerializeObject(unitGroup)});
        }

        public async Task SaveUnitGroupAsync(string name, UnitGroup unitGroup)
        {
            var file = new FileInfo(Path.Combine(ALRITRAConsts.UnitGroupPath, $"{name}.json"));
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }

            await _fileTools.WriteTextAsync(file.FullName, new List<string> {JsonConvert.SerializeObject(unitGroup)});
        }

        public string[] GetAllNames()
        {
            // A null path falls back to the empty string, which Directory.Exists reports as
            // missing, so an empty array is returned.
            var path = ALRITRAConsts.UnitGroupPath ?? "";
            if (Directory.Exists(path))
            {
                // Returns full file paths as Directory.GetFiles gives them, not bare group names,
                // and includes every file in the folder regardless of extension.
                return Directory.GetFiles(path).Where(o => o != "." && o != "..").ToArray();
            }

            return new string[0];
        }

        public void DeleteByName(string name)
        {
            string filePath = Path.Combine(ALRITRAConsts.UnitGroupPath, $"{name}.json");
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
    }
}
