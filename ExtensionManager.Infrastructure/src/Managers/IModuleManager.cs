/*
 * Declares module add, edit, detail and delete; detail hands back the Module entity itself rather
 * than a DTO.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IModuleManager
    {
        Task<int> AddAsync(ModuleAddModel model);

        Task<int> EditAsync(ModuleEditModel model);

        Task<Module> GetDetailAsync(int id);

        Task DeleteAsync(int id);

    }
}
