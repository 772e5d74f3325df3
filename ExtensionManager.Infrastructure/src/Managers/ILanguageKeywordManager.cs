/*
 * Contract for the keywords of a language: two existence checks, add, edit, detail, paged list,
 * select items, status toggle and delete. Listing filters through LanguageFilterModel, so results
 * can be narrowed to one language.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Keyword operations per language; callers run IsExistAsync before add or edit.
    /// </summary>
    public interface ILanguageKeywordManager
    {
        Task<bool> IsExistAsync(int languageId, string keyword);

        Task<int> AddAsync(LanguageKeywordAddModel model);

        /// <summary>
        /// Overload that also takes the id of the keyword being edited, alongside language and
        /// keyword.
        /// </summary>
        Task<bool> IsExistAsync(int id, int languageId, string keyword);

        Task<int> EditAsync(LanguageKeywordEditModel model);

        Task<LanguageKeywordDetailDto> GetDetailAsync(int id);

        Task<TableDto<LanguageKeywordListDto>> GetListAsync(LanguageFilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId);

        Task<bool> ToggleStatusAsync(int id);

        Task<int> DeleteAsync(int id);
    }
}
