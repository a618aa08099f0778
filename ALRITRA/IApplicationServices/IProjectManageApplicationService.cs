/*
 * Contract for saving a ProjectDto under a file name, loading one back by file name, and listing
 * previously opened projects, each offered in a synchronous and a Task-based form.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
	public interface IProjectManageApplicationService
	{
		void SaveProjectFile(SaveProjectDto dto);

		Task SaveProjectFileAsync(SaveProjectDto dto);

		ProjectDto OpenProjectFile(OpenProjectFileDto dto);

		Task<ProjectDto> OpenProjectFileAsync(OpenProjectFileDto dto);

		IList<ProjectHistoryDto> GetOpenHistories();

		Task<IList<ProjectHistoryDto>> GetOpenHistoriesAsync();

	}
}
