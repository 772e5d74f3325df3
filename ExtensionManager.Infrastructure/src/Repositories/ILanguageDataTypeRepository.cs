using ExtensionManager.Entities;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Language data type data access; edit is synchronous.
    /// </summary>
    public interface ILanguageDataTypeRepository
    {
        Task AddAsync(LanguageDataType entity);

        Task<LanguageDataType> GetByIdAsync(int id);

        void Edit(LanguageDataType entity);
    }
}
