/*
 * Data-access contract for language regex patterns. AddAsync, GetByIdAsync and Edit work on
 * LanguageRegex entities, while detail, list and select-item queries return DTOs. DeleteAsync here
 * returns a bare Task, whereas the manager's DeleteAsync returns an int.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Pattern data access per language; edit is synchronous.
    /// </summary>
    public interface ILanguageRegexRepository
    {
        Task<bool> IsExistAsync(int languageId, string regex);

        Task<bool> IsExistAsync(int id, int languageId, string regex);

        Task AddAsync(LanguageRegex entity);

        Task<LanguageRegex> GetByIdAsync(int id);

        void Edit(LanguageRegex entity);

        Task<LanguageRegexDetailDto> GetDetailAsync(int id);

        Task<TableDto<LanguageRegexListDto>> GetListAsync(LanguageFilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId);

        Task<bool> ToggleStatusAsync(int id);

        Task DeleteAsync(int id);
    }
}
