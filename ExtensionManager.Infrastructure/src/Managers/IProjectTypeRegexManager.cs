using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Project type pattern add and edit.
    /// </summary>
    public interface IProjectTypeRegexManager
    {
        Task<int> AddAsync(ProjectTypeRegexAddModel model);

        Task<int> EditAsync(ProjectTypeRegexEditModel model);
    }
}
