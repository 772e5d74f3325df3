using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Language data access.
    /// </summary>
    public interface ILanguageRepository
    {
        Task<Language> GetByIdAsync(int id);
    }
}
