/*
 * Contract for the project type catalogue: add and edit return an int, detail and paged list
 * return DTOs, delete takes an id. Listing uses the plain FilterModel.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Project type catalogue operations.
    /// </summary>
    public interface IProjectTypeManager
    {
        Task<int> AddAsync(ProjectTypeAddModel model);

        Task<int> EditAsync(ProjectTypeEditModel model);

        Task<ProjectTypeDetailDto> GetDetailAsync(int id);

        Task<TableDto<ProjectTypeListDto>> GetListAsync(FilterModel model);

        Task<int> DeleteAsync(int id);
    }
}
