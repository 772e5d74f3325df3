/*
 * Declares workflow test create, edit, detail and edit-form reads, paged listing, status toggle
 * and delete. These methods drop the Async suffix but still return tasks.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IWorkflowTestManager
    {
        Task<int> Add(WorkflowTestAddModel model);

        Task<int> Edit(WorkflowTestEditModel model);

        Task<WorkflowTestDetailDto> GetDetail(int id);

        Task<WorkflowTestDetailDto> GetForEdit(int id);

        Task<TableDto<WorkflowTestListDto>> GetPagedResult(FilterModel model);

        Task<bool> ToggleStatus(int id);

        Task Delete(int id);
    }
}
