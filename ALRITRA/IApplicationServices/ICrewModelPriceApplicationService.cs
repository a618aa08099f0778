/*
 * Contract for reading all unit-model prices and saving a batch of them, each offered in a
 * synchronous and a Task-based form.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
	public interface ICrewModelPriceApplicationService
	{
		IList<CrewModelPriceDto> GetCrewModelPrices();
		Task<IList<CrewModelPriceDto>> GetCrewModelPricesAsync();

		int SaveCrewModelPrices(IEnumerable<CrewModelPriceDto> crewModelPrices);

		Task<int> SaveCrewModelPricesAsync(IEnumerable<CrewModelPriceDto> crewModelPrices);
	}
}
