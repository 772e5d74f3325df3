/*
 * Add and edit contract for languages; LanguageManager implements it and returns the saved
 * language's Id.
 */
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Language add and edit.
    /// </summary>
    public interface ILanguageManager
    {
        Task<int> AddAsync(LanguageAddModel model);

        Task<int> EditAsync(LanguageEditModel model);
    }
}
