/*
 * Repository for Subseries records: hands the unit of work's database context, the entity's table
 * name and field list, and "id" and "Id" to the shared base repository.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    public class SubseriesRepository : MainBaseRepository<Subseries, int>, ISubseriesRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        public SubseriesRepository(IMainUnitOfWork unitOfWork)
            : base(unitOfWork.DbContext, Subseries.TableName, Subseries.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }
    }
}
