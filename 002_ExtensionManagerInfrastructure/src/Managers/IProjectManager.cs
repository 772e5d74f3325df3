using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Project operations; list queries are scoped by the workspace filter model.
    /// </summary>
    public interface IProjectManager
    {
        Task<int> Add(ProjectAddModel model);

        Task<int> Edit(ProjectEditModel model);

        Task<ProjectDetailDto> GetDetail(int id);

        Task<ProjectDetailDto> GetForEdit(int id);

        Task<TableDto<ProjectListDto>> GetPagedResult(WorkspaceFilterModel model);

        /// <summary>
        /// Select items are limited to the given framework id.
        /// </summary>
        Task<List<SelectListItemDto>> GetSelectedItemsAsync(int frameworkId);

        Task<List<SelectListItemDto>> GetSelectedPlatformItemsAsync();

        Task<bool> ToggleStatus(int id);

        Task Delete(int id);
    }
}
