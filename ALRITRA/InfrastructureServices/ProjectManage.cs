/*
 * Saves and loads project files as JSON and keeps a short list of recently opened files. Saving
 * hashes a copy of selected project fields with MD5, stores the hash in Sign, then writes the
 * whole project. Loading recomputes that hash and rejects the file if it differs. Fields left out
 * of ProjectWithoutSign, such as Sign itself, are not covered by the hash. The history is read,
 * updated or appended to, trimmed, and written back in one pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALRITRA.Entities;
using ALRITRA.ValueObjects;
using ALRITRA.IInfrastructureServices;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices
{
    public class ProjectManage : IProjectManage
    {
        private readonly IFileTools _fileTools;
        private readonly IMd5 _md5;

        public ProjectManage(IFileTools fileTools, IMd5 md5)
        {
            _fileTools = fileTools;
            _md5 = md5;
        }

        /// <summary>
        /// The hash covers the prefix plus the Json.NET text of pws, so renaming, adding or
        /// reordering ProjectWithoutSign properties changes the string and makes files saved
        /// earlier fail the check in ReadProjectFile.
        /// </summary>
        private string GetSign(ProjectWithoutSign pws)
        {
            return _md5.GetMd5(
                new Md5SourceValueObject
                    {
                        DataString = ALRITRAConsts.Md5Prefix + JsonConvert.SerializeObject(pws)
                    }).HashString;
        }

        /// <summary>
        /// AreaName is reduced to its Text, so only that part of the area affects the signature.
        /// </summary>
        private ProjectWithoutSign GetProjectWithoutSign(Project project)
        {
            return new ProjectWithoutSign
                       {
                           ConditionalSelections = project.ConditionalSelections,
                           AreaName = project.AreaName.Text,
                           FilePath = project.FilePath,
                           EngineeringUnit = project.EngineeringUnit,
                           ProjectName = project.ProjectName,
                           Remark = project.Remark,
                           SalesMan = project.SalesMan,
                           TabItemSelectIndex = project.TabItemSelectIndex,
                           TechnicalSupport = project.TechnicalSupport
                       };
        }

        public Project ReadProjectFile(string filename)
        {
            var project = JsonConvert.DeserializeObject<Project>(_fileTools.ReadText(filename));
            // The stored Sign is compared with a hash rebuilt from the loaded fields, so any edit
            // to a covered field outside this class makes the file invalid.
            if (GetSign(GetProjectWithoutSign(project)) != project.Sign)
            {
                throw new Exception("C_ProjectFileIsInvalid");
            }
            return project;
        }

        public async Task<Project> ReadProjectFileAsync(string filename)
        {
            var project = JsonConvert.DeserializeObject<Project>(await _fileTools.ReadTextAsync(filename));
            if (GetSign(GetProjectWithoutSign(project)) != project.Sign)
            {
                throw new Exception("C_ProjectFileIsInvalid");
            }
            return project;
        }

        public void SaveProjectFile(string filename, Project project)
        {
            // Sign must be set before serializing, because the whole project, Sign included, is
            // what gets written.
            project.Sign = GetSign(GetProjectWithoutSign(project));
            _fileTools.WriteText(filename, new List<string> {JsonConvert.SerializeObject(project)});
        }

        public async Task SaveProjectFileAsync(string filename, Project project)
        {
            // Copies the same fields as GetProjectWithoutSign. The two must stay identical, or
            // files saved here would fail the check on load.
            var project1 =
                new ProjectWithoutSign
                    {
                        ConditionalSelections = project.ConditionalSelections,
                        AreaName = project.AreaName.Text,
                        FilePath = project.FilePath,
                        EngineeringUnit = project.EngineeringUnit,
                        ProjectName = project.ProjectName,
                        Remark = project.Remark,
                        SalesMan = project.SalesMan,
                        TabItemSelectIndex = project.TabItemSelectIndex,
                        TechnicalSupport = project.TechnicalSupport
                    };
            project.Sign = GetSign(project1);
            await _fileTools.WriteTextAsync(filename, new List<string> { JsonConvert.SerializeObject(project) });
        }

        public IEnumerable<ProjectHistory> GetOpenHistories()
        {
            return JsonConvert.DeserializeObject<IEnumerable<ProjectHistory>>(_fileTools.ReadText(ALRITRAConsts.HistoryFile??""));
        }

        public async Task<IEnumerable<ProjectHistory>> GetOpenHistoriesAsync()
        {
            // Json.NET returns null for empty text, so callers can receive null instead of an
            // empty sequence.
            return JsonConvert.DeserializeObject<IEnumerable<ProjectHistory>>(await _fileTools.ReadTextAsync(ALRITRAConsts.HistoryFile ?? ""));
        }

        public void UpdateOpenHistory(string filename, Project project)
        {
            // Blocks on the async version, and any exception surfaces wrapped by Task.Wait.
            UpdateOpenHistoryAsync(filename, project).Wait();
        }

        public async Task UpdateOpenHistoryAsync(string filename, Project project)
        {
            // A missing or empty history becomes a new empty list, so the first opened file is
            // simply appended.
            var oldHistorys = (await GetOpenHistoriesAsync())?.ToList() ?? new List<ProjectHistory>();
            var oldHistory = oldHistorys.FirstOrDefault(o => o.FileName == filename)??new ProjectHistory();
            // A matching entry is updated in place, which keeps one entry per file name instead of
            // a duplicate.
            if (oldHistory.FileName == filename)
            {
                oldHistory.ProjectName = project.ProjectName;
                oldHistory.OpenTime = DateTime.Now;
            }
            else
            {
                oldHistorys.Add(new ProjectHistory
                {
                    FileName = filename,
                    ProjectName = project.ProjectName,
                    OpenTime=DateTime.Now
                });
            }
            
            // Only the newest entries are kept. If HistoryTotal is 5 and the list now holds 6, the
            // entry with the oldest OpenTime is dropped.
            await _fileTools.WriteTextAsync(ALRITRAConsts.HistoryFile ?? "",
                                            new List<string>
                                                {
                                                    JsonConvert.SerializeObject(
                                                        oldHistorys.OrderByDescending(o => o.OpenTime).Take(ALRITRAConsts.HistoryTotal))
                                                });
        }
    }
}
