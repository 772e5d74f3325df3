/*
 * Declares workflow test storage: add, synchronous edit, entity and DTO reads, paged listing,
 * status toggle and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IWorkflowTestRepository
    {
        Task Add(WorkflowTest entity);

        /// <summary>
        /// Edit takes the entity and returns void, whereas Add returns a task.
        /// </summary>
        void Edit(WorkflowTest entity);

        Task<WorkflowTest> GetById(int id);

        Task<WorkflowTestDetailDto> GetDetail(int id);

        Task<WorkflowTestDetailDto> GetForEdit(int id);

        Task<TableDto<WorkflowTestListDto>> GetPagedResult(FilterModel model);

        Task<bool> ToggleStatus(int id);

        Task Delete(int id);
    }
}
