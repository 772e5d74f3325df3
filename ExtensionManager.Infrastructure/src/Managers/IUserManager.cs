/*
 * Declares a synchronous lookup of a user's modules by string user id.
 */
using ExtensionManager.Dtos;
using System.Collections.Generic;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IUserManager
    {
        IList<UserModuleDto> GetAllModule(string userId);
    }
}
