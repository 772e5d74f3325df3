using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Operations run on a project, and their status.
    /// </summary>
    public interface IProjectOperationManager
    {
        Task<int> AddAsync(ProjectOperationAddModel model);

        Task<bool> UpdateOprationStatusAsync(UpdateOprationStatusModel model);
    }
}
