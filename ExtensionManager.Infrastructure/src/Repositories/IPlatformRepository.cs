/*
 * Declares Platform storage: an awaitable add, a synchronous edit, a lookup by id and select-list
 * items with no filter.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IPlatformRepository
    {
        Task Add(Platform entity);

        void Edit(Platform entity);

        Task<Platform> GetById(int id);

        Task<List<SelectListItemDto>> GetSelectedItemsAsync();
    }
}
