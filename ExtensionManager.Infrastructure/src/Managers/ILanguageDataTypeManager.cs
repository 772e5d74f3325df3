using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Language data type add and edit.
    /// </summary>
    public interface ILanguageDataTypeManager
    {
        Task<int> AddAsync(LanguageDataTypeAddModel model);

        Task<int> EditAsync(LanguageDataTypeEditModel model);
    }
}
