/*
 * Opens and saves project files through the project manager, mapping between DTOs and project
 * entities, and keeps a history of opened files current. Opening reads the file first, then
 * records the file name with the loaded project in the history, and only then maps the project to
 * a DTO. Saving writes the file first and then updates the history; a history failure is only
 * logged, so the save still completes for the caller. The synchronous and asynchronous forms
 * follow the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class ProjectManageApplicationService : IProjectManageApplicationService
    {
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IProjectManage _projectManage;

        public ProjectManageApplicationService(ILog log, IMapper mapper, IProjectManage projectManage)
        {
            _log = log;
            _mapper = mapper;
            _projectManage = projectManage;
        }

        public IList<ProjectHistoryDto> GetOpenHistories()
        {
            return _mapper.Map<IList<ProjectHistoryDto>>(_projectManage.GetOpenHistories());
        }

        public async Task<IList<ProjectHistoryDto>> GetOpenHistoriesAsync()
        {
            return _mapper.Map<IList<ProjectHistoryDto>>(await _projectManage.GetOpenHistoriesAsync());
        }

        public ProjectDto OpenProjectFile(OpenProjectFileDto dto)
        {
            var project = _projectManage.ReadProjectFile(dto.FileName);
            // Reached only after the read succeeds, so a file that fails to load is never added to
            // the history.
            _projectManage.UpdateOpenHistory(dto.FileName, project);
            return _mapper.Map<ProjectDto>(project);
        }

        public async Task<ProjectDto> OpenProjectFileAsync(OpenProjectFileDto dto)
        {
            var project = await _projectManage.ReadProjectFileAsync(dto.FileName);
            await _projectManage.UpdateOpenHistoryAsync(dto.FileName, project);
            return _mapper.Map<ProjectDto>(project);
        }

        public void SaveProjectFile(SaveProjectDto dto)
        {
            // If writing throws, the exception reaches the caller and the history update below is
            // skipped.
            _projectManage.SaveProjectFile(dto.FileName, _mapper.Map<Project>(dto.Project));
            // Once the file is written, a history failure is logged and swallowed rather than
            // reported as a failed save.
            try
            {
                // Maps dto.Project again, so the history receives a new entity instance, not the
                // one that was saved.
                _projectManage.UpdateOpenHistory(dto.FileName, _mapper.Map<Project>(dto.Project));
            }
            catch (Exception ex)
            {
                _log.Error($"{ex}");
            }
        }

        public async Task SaveProjectFileAsync(SaveProjectDto dto)
        {
            await _projectManage.SaveProjectFileAsync(dto.FileName, _mapper.Map<Project>(dto.Project));
            try
            {
                // Same rule as the synchronous save: history errors are logged, and the completed
                // file write still stands.
                await _projectManage.UpdateOpenHistoryAsync(dto.FileName, _mapper.Map<Project>(dto.Project));
            }
            catch (Exception ex)
            {
                _log.Error($"{ex}");
            }
        }
    }
}
