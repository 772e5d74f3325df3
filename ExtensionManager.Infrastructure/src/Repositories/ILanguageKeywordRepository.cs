/*
 * Data-access contract for language keywords. AddAsync, GetByIdAsync and Edit work on
 * LanguageKeyword entities, while detail, list and select-item queries return DTOs. DeleteAsync
 * here returns a bare Task, whereas the manager's DeleteAsync returns an int.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Keyword data access per language; edit is synchronous.
    /// </summary>
    public interface ILanguageKeywordRepository
    {
        Task<bool> IsExistAsync(int languageId, string keyword);

        Task<bool> IsExistAsync(int id, int languageId, string keyword);

        Task AddAsync(LanguageKeyword entity);

        Task<LanguageKeyword> GetByIdAsync(int id);

        void Edit(LanguageKeyword entity);

        Task<LanguageKeywordDetailDto> GetDetailAsync(int id);

        Task<TableDto<LanguageKeywordListDto>> GetListAsync(LanguageFilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId);

        Task<bool> ToggleStatusAsync(int id);

        Task DeleteAsync(int id);
    }
}
