/*
 * Looks up ProjectTypeOperation link rows by the pair of a project type id and an operation id, on
 * top of RepositoryBase's staging members.
 */
using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

public class ProjectTypeOperationRepository : RepositoryBase<ProjectTypeOperation>, IProjectTypeOperationRepository
{
    public ProjectTypeOperationRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<bool> AnyAsync(int projectTypeId, int operationId)
    {
        // True when at least one link row has both ids.
        return Context.ProjectTypeOperations.AnyAsync(x =>
            x.ProjectTypeId == projectTypeId && x.OperationId == operationId);
    }

    public Task<ProjectTypeOperation> GetByProjectTypeIdAndOperationIdAsync(int projectTypeId, int operationId)
    {
        // Returns the first row with both ids, or null when none has them.
        return Context.ProjectTypeOperations.FirstOrDefaultAsync(x =>
            x.ProjectTypeId == projectTypeId && x.OperationId == operationId);
    }
}
