using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;

namespace ExtensionManager.Repositories;

/// <summary>
/// Adds nothing beyond the shared add, edit, find, delete and toggle.
/// </summary>
public class LanguageRepository : RepositoryBase<Language>, ILanguageRepository
{
    public LanguageRepository(ExtensionManagerDbContext context) : base(context)
    {
    }
}
