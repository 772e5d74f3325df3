/*
 * Declares typed Git hosting calls built on the Azure DevOps client library: projects,
 * repositories, branch stats, branch creation and deletion, commits, pushes, items and refs. Each
 * result here has a concrete client-library type, unlike the object-typed results of
 * IDevOpsManager. It also adds a lookup of a single repository by id.
 */
using Microsoft.TeamFoundation.Core.WebApi;
using Microsoft.TeamFoundation.SourceControl.WebApi;
using Microsoft.VisualStudio.Services.WebApi;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Services
{
    public interface IDevOpsService
    {
        Task<IPagedList<TeamProjectReference>> GetProjectsAsync();

        Task<IEnumerable<GitRepository>> GetRepositoriesAsync(string projectId);

        Task<GitRepository> GetRepositoryAsync(string repositoryId);

        Task<IEnumerable<GitBranchStats>> GetBranchesAsync(string repositoryId);

        /// <summary>
        /// Branch creation and deletion both report through a GitRefUpdateResult, the client
        /// library's type for ref update outcomes.
        /// </summary>
        Task<GitRefUpdateResult> CreateBranchAsync(string repositoryId, string branchName);

        Task<GitRefUpdateResult> DeleteBranchAsync(string repositoryId, string branchName);

        Task<IEnumerable<GitCommitRef>> GetCommitsAsync(string repositoryId);

        Task<GitPush> CreatePushAsync(PushModel model);

        Task<List<GitPush>> GetPushListAsync(string repositoryId, string branchName);

        Task<IEnumerable<GitItem>> GetItemsAsync(string repositoryId, string branchName);

        /// <summary>
        /// Finds one item by repository, scope path, file name and branch, rather than listing
        /// every item on the branch.
        /// </summary>
        Task<GitItem> GetItemAsync(string repositoryId, string scopePath, string fileName, string branchName);

        Task<List<GitRef>> GetRefsAsync(string repositoryId);
    }
}
