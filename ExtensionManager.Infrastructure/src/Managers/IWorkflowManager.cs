/*
 * Declares workflow create, edit, reads for edit and detail, listing, status toggle, existence
 * checks and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IWorkflowManager
    {
        Task<int> AddAsync(WorkflowAddModel model);

        Task<int> EditAsync(WorkflowEditModel model);

        Task<WorkflowDto> GetForEditAsync(int id);

        Task<WorkflowDto> GetDetailAsync(int id);

        /// <summary>
        /// Takes a workspace filter and returns a paged table of workflow list DTOs rather than
        /// plain select-list items.
        /// </summary>
        Task<TableDto<WorkflowListDto>> GetSelectListItemsAsync(WorkspaceFilterModel model);

        Task<bool> ToggleStatusAsync(int id);

        Task<bool> IsExistAsync(string name);

        /// <summary>
        /// The existence checks are overloads that take a name alone, an id with a name, or an id
        /// alone.
        /// </summary>
        Task<bool> IsExistAsync(int id, string name);

        Task<bool> IsExistAsync(int id);

        Task<int> DeleteAsync(int id);

    }
}
