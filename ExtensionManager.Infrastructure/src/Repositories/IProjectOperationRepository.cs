using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Project operation data access; edit is synchronous.
    /// </summary>
    public interface IProjectOperationRepository
    {
        Task AddAsync(ProjectOperation entity);

        Task<ProjectOperation> GetByIdAsync(int id);

        void Edit(ProjectOperation entity);
    }
}
