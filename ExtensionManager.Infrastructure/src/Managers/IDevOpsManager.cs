/*
 * Declares the Git hosting operations offered to callers: listing projects, repositories,
 * branches, commits, pushes, items and refs, and creating or deleting branches and creating
 * pushes. The project list comes back as a paged list of team project references. Every other
 * result is typed only as object, so callers must cast it to the shape they expect.
 */
using Microsoft.TeamFoundation.Core.WebApi;
using Microsoft.TeamFoundation.SourceControl.WebApi;
using Microsoft.VisualStudio.Services.WebApi;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IDevOpsManager
    {
        Task<IPagedList<TeamProjectReference>> GetProjectsAsync();

        Task<object> GetRepositoriesAsync(string projectId);

        Task<object> GetBranchesAsync(string repositoryId);

        Task<object> CreateBranchAsync(string repositoryId, string branchName);

        Task<object> DeleteBranchAsync(string repositoryId, string branchName);

        Task<object> GetCommitsAsync(string repositoryId);

        Task<object> CreatePushAsync(PushModel model);

        Task<object> GetPushListAsync(string repositoryId, string branchName);

        Task<object> GetItemsAsync(string repositoryId, string branchName);

        Task<object> GetItemAsync(string repositoryId, string scopePath, string fileName, string branchName);

        Task<object> GetRefsAsync(string repositoryId);

    }

}
