/*
 * Declares storage for user-module links: a batch add of UserModule entities and a synchronous
 * per-user module lookup.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IUserRepository
    {
        Task AddUserModulesAsync(IList<UserModule> userModules);

        IList<UserModuleDto> GetAllModule(string userId);
    }
}
