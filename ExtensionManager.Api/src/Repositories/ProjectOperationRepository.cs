/*
 * Data access for ProjectOperation, using only the shared add, edit, find, delete and toggle
 * members of RepositoryBase.
 */
using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;

namespace ExtensionManager.Repositories;

public class ProjectOperationRepository : RepositoryBase<ProjectOperation>, IProjectOperationRepository
{
    public ProjectOperationRepository(ExtensionManagerDbContext context) : base(context)
    {
    }
}
