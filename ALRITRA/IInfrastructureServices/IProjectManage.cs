/*
 * Contract for saving and reading Project files and the recently-opened list, each in blocking and
 * Task-returning form, keyed by filename.
 */
using ALRITRA.Entities;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 选型工况管理服务
    /// </summary>
    public interface IProjectManage 
    {
        IEnumerable<ProjectHistory> GetOpenHistories();
        Task<IEnumerable<ProjectHistory>> GetOpenHistoriesAsync();
        /// <summary>
        /// Receives the Project too, letting an entry record ProjectName beside the filename.
        /// </summary>
        void UpdateOpenHistory(string filename, Project project);
        Task UpdateOpenHistoryAsync(string filename, Project project);
        void SaveProjectFile(string filename, Project project);
        Task SaveProjectFileAsync(string filename, Project project);
        Project ReadProjectFile(string filename);
        Task<Project> ReadProjectFileAsync(string filename);
    }
}
