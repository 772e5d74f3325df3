/*
 * Contract for the versions of a language, each identified by major, minor and patch; version
 * 2.1.0 is passed as 2, 1, 0. Covers existence checks, add, edit, detail, paged list, select
 * items, status toggle and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Version operations per language; callers run IsExistAsync before add or edit.
    /// </summary>
    public interface ILanguageVersionManager
    {
        Task<bool> IsExistAsync(int languageId, int major, int minor, int patch);

        Task<int> AddAsync(LanguageVersionAddModel model);

        /// <summary>
        /// Overload that also takes the id of the version being edited.
        /// </summary>
        Task<bool> IsExistAsync(int id, int languageId, int major, int minor, int patch);

        Task<int> EditAsync(LanguageVersionEditModel model);

        Task<LanguageVersionDetailDto> GetDetailAsync(int id);

        Task<TableDto<LanguageVersionListDto>> GetListAsync(LanguageFilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId);

        Task<bool> ToggleStatusAsync(int id);

        Task<int> DeleteAsync(int id);
    }
}
