using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Project type pattern data access; edit is synchronous.
    /// </summary>
    public interface IProjectTypeRegexRepository
    {
        Task AddAsync(ProjectTypeRegex entity);

        Task<ProjectTypeRegex> GetByIdAsync(int id);

        void Edit(ProjectTypeRegex entity);
    }
}
