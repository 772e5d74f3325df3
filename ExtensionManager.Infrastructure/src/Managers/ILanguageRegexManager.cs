/*
 * Contract for the regex patterns of a language: two existence checks, add, edit, detail, paged
 * list, select items, status toggle and delete. Patterns are matched for existence by their text,
 * not by key.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Regex operations per language; callers run IsExistAsync before add or edit.
    /// </summary>
    public interface ILanguageRegexManager
    {
        Task<bool> IsExistAsync(int languageId, string regex);

        Task<int> AddAsync(LanguageRegexAddModel model);

        /// <summary>
        /// Overload that also takes the id of the regex being edited.
        /// </summary>
        Task<bool> IsExistAsync(int id, int languageId, string regex);

        Task<int> EditAsync(LanguageRegexEditModel model);

        Task<LanguageRegexDetailDto> GetDetailAsync(int id);

        Task<TableDto<LanguageRegexListDto>> GetListAsync(LanguageFilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId);

        Task<bool> ToggleStatusAsync(int id);

        Task<int> DeleteAsync(int id);
    }
}
