using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Project type keyword data access; edit is synchronous.
    /// </summary>
    public interface IProjectTypeKeywordRepository
    {
        Task AddAsync(ProjectTypeKeyword entity);

        Task<ProjectTypeKeyword> GetByIdAsync(int id);

        void Edit(ProjectTypeKeyword entity);
    }
}
