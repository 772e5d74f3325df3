/*
 * Data access for ProjectTypeRegex, using only the shared add, edit, find, delete and toggle
 * members of RepositoryBase.
 */
using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;

namespace ExtensionManager.Repositories;

public class ProjectTypeRegexRepository : RepositoryBase<ProjectTypeRegex>, IProjectTypeRegexRepository
{
    public ProjectTypeRegexRepository(ExtensionManagerDbContext context) : base(context)
    {
    }
}
