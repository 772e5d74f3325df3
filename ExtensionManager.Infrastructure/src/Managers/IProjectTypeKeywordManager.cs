using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Project type keyword add and edit.
    /// </summary>
    public interface IProjectTypeKeywordManager
    {
        Task<int> AddAsync(ProjectTypeKeywordAddModel model);

        Task<int> EditAsync(ProjectKeywordEditModel model);
    }
}
