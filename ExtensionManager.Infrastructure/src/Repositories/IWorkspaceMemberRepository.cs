/*
 * Declares workspace member storage: an awaitable invite, synchronous accept and edit, entity and
 * DTO reads, paged listing, status toggle, email existence checks and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IWorkspaceMemberRepository
    {
        Task InviteAsync(WorkspaceMember member);

        /// <summary>
        /// Accept and Edit both take the WorkspaceMember entity and return nothing to await.
        /// </summary>
        void Accept(WorkspaceMember member);

        void Edit(WorkspaceMember member);

        Task<WorkspaceMember> GetByIdAsync(int id);

        Task<WorkspaceMemberDetailDto> GetDetailAsync(int id);

        Task<WorkspaceMemberDetailDto> GetForEditAsync(int id);

        Task<TableDto<WorkspaceMemberListDto>> GetListAsync(FilterModel model);

        Task<bool> ToggleStatusAsync(int id);

        Task<bool> IsExistAsync(string email);

        /// <summary>
        /// The second email check also takes an id, unlike the email-only overload above.
        /// </summary>
        Task<bool> IsExistAsync(int id, string email);

        Task DeleteAsync(int id);

    }
}
