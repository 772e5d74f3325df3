/*
 * Declares workflow storage: an awaitable add, a synchronous edit, entity and DTO reads, paged
 * listing, status toggle, existence checks and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IWorkflowRepository
    {
        Task AddAsync(Workflow entity);

        void Edit(Workflow entity);

        Task<Workflow> GetByIdAsync(int id);

        Task<WorkflowDto> GetForEditAsync(int id);

        Task<WorkflowDto> GetDetailAsync(int id);

        /// <summary>
        /// Takes a workspace filter and yields a paged table of workflow list DTOs.
        /// </summary>
        Task<TableDto<WorkflowListDto>> GetSelectListItemsAsync(WorkspaceFilterModel model);

        Task<bool> ToggleStatusAsync(int id);

        Task<bool> IsExistAsync(string name);

        Task<bool> IsExistAsync(int id, string name);

        /// <summary>
        /// The id-only overload sits beside the name-only and id-with-name checks.
        /// </summary>
        Task<bool> IsExistAsync(int id);

        Task DeleteAsync(int id);

    }
}
