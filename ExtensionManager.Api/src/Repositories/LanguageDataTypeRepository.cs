/*
 * Data access for LanguageDataType, using only the shared add, edit, find, delete and toggle
 * members of RepositoryBase.
 */
using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;

namespace ExtensionManager.Repositories;

public class LanguageDataTypeRepository : RepositoryBase<LanguageDataType>, ILanguageDataTypeRepository
{
    public LanguageDataTypeRepository(ExtensionManagerDbContext context) : base(context)
    {
    }
}
