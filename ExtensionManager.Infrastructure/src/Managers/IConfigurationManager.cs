using ExtensionManager.Dtos;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Configuration read for one language.
    /// </summary>
    public interface IConfigurationManager
    {
        Task<LanguageConfigurationDto> GetLanguageConfigurationAsync(int languageId);
    }
}
