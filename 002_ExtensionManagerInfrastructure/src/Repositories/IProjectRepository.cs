using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Project data access; edit is synchronous, everything else returns a task.
    /// </summary>
    public interface IProjectRepository
    {
        Task Add(Project entity);

        void Edit(Project entity);

        Task<Project> GetById(int id);

        /// <summary>
        /// Detail and edit views both return the same detail DTO type.
        /// </summary>
        Task<ProjectDetailDto> GetDetail(int id);

        Task<ProjectDetailDto> GetForEdit(int id);

        Task<TableDto<ProjectListDto>> GetPagedResult(WorkspaceFilterModel model);

        Task<List<SelectListItemDto>> GetSelectedItemsAsync(int frameworkId);

        Task<List<SelectListItemDto>> GetSelectedPlatformItemsAsync();

        Task<bool> ToggleStatus(int id);

        Task Delete(int id);
    }
}
