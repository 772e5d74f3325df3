/*
 * Declares project create, edit, detail reads, filtered listing, status toggle and delete, plus
 * lookups that fill select lists.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Project operations; list queries take the plain filter model.
    /// </summary>
    public interface IProjectManager
    {
        Task<int> AddAsync(ProjectAddModel model);

        Task<int> EditAsync(ProjectEditModel model);

        Task<ProjectDetailDto> GetDetailAsync(int id);

        Task<ProjectDetailDto> GetForEdit(int id);

        Task<TableDto<ProjectListDto>> GetListAsync(FilterModel model);

        /// <summary>
        /// Select-list items are narrowed by a framework id, while the platform variant below takes
        /// no argument at all.
        /// </summary>
        Task<List<SelectListItemDto>> GetSelectedItemsAsync(int frameworkId);

        Task<List<SelectListItemDto>> GetSelectedPlatformItemsAsync();

        /// <summary>
        /// Returns a bool rather than the project, so callers learn only the flag the
        /// implementation reports.
        /// </summary>
        Task<bool> ToggleStatus(int id);

        Task<int> DeleteAsync(int id);
    }
}
