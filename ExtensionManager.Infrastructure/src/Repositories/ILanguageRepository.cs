using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Language data access; edit is synchronous.
    /// </summary>
    public interface ILanguageRepository
    {
        Task AddAsync(Language entity);

        Task<Language> GetByIdAsync(int id);

        void Edit(Language entity);
    }
}
