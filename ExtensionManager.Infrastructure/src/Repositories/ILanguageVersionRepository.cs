/*
 * Data-access contract for language versions, matched for existence by language id with major,
 * minor and patch. AddAsync, GetByIdAsync and Edit work on LanguageVersion entities, while detail,
 * list and select-item queries return DTOs; DeleteAsync returns a bare Task.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Version data access per language; edit is synchronous.
    /// </summary>
    public interface ILanguageVersionRepository
    {
        Task<bool> IsExistAsync(int languageId, int major, int minor, int patch);

        Task<bool> IsExistAsync(int id, int languageId, int major, int minor, int patch);

        Task AddAsync(LanguageVersion entity);

        Task<LanguageVersion> GetByIdAsync(int id);

        void Edit(LanguageVersion entity);

        Task<LanguageVersionDetailDto> GetDetailAsync(int id);

        Task<TableDto<LanguageVersionListDto>> GetListAsync(LanguageFilterModel model);

        Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId);

        Task<bool> ToggleStatusAsync(int id);

        Task DeleteAsync(int id);
    }
}
