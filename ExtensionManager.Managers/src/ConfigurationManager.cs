/*
 * Loads a language by id through the language repository and maps it into a configuration DTO
 * carrying only its id and name.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Infrastructure.Managers;
using ExtensionManager.Infrastructure.Repositories;

namespace ExtensionManager.Managers;

public class ConfigurationManager : IConfigurationManager
{
    private readonly ILanguageRepository _languageRepository;
    private readonly ILanguageDataTypeRepository _languageTypeRepository;

    public ConfigurationManager(
        ILanguageRepository languageRepository,
        ILanguageDataTypeRepository languageTypeRepository)
    {
        _languageRepository = languageRepository;
        _languageTypeRepository = languageTypeRepository;
    }

    public async Task<LanguageConfigurationDto> GetLanguageConfigurationAsync(int languageId)
    {
        var language = await _languageRepository.GetByIdAsync(languageId);

        // If the repository hands back null for an unknown id, reading language.Id here throws a
        // NullReferenceException instead of returning an empty DTO.
        return new LanguageConfigurationDto
        {
            Id = language.Id,
            Name = language.Name
        };
    }
}
