/*
 * Declares the workspace member lifecycle: invite, accept, edit, reads for edit and detail, paged
 * listing, status toggle, email existence checks and delete.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IWorkspaceMemberManager
    {
        /// <summary>
        /// Invite and accept each take their own model and yield an int.
        /// </summary>
        Task<int> InviteAsync(WorkspaceMemberInviteModel model);

        Task<int> AcceptAsync(WorkspaceMemberAcceptModel model);

        Task<int> Edit(WorkspaceMemberEditModel model);

        Task<WorkspaceMemberDetailDto> GetForEditAsync(int id);

        Task<WorkspaceMemberDetailDto> GetDetailAsync(int id);

        Task<TableDto<WorkspaceMemberListDto>> GetListAsync(FilterModel model);

        Task<bool> ToggleStatusAsync(int id);

        /// <summary>
        /// Members are checked for existence by email, either alone or together with an id.
        /// </summary>
        Task<bool> IsExistAsync(string email);

        Task<bool> IsExistAsync(int id, string email);

        Task<int> DeleteAsync(int id);

    }
}
