/*
 * Data access for ProjectTypeKeyword, using only the shared add, edit, find, delete and toggle
 * members of RepositoryBase.
 */
using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;

namespace ExtensionManager.Repositories;

public class ProjectTypeKeywordRepository : RepositoryBase<ProjectTypeKeyword>, IProjectTypeKeywordRepository
{
    public ProjectTypeKeywordRepository(ExtensionManagerDbContext context) : base(context)
    {
    }
}
