using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Links between project types and operations, found by the pair of ids.
    /// </summary>
    public interface IProjectTypeOperationRepository
    {
        Task AddAsync(ProjectTypeOperation entity);

        Task<bool> AnyAsync(int projectTypeId, int operationId);

        Task<ProjectTypeOperation> GetByProjectTypeIdAndOperationIdAsync(int projectTypeId, int operationId);
    }
}
