/*
 * Declares storage access for Module entities: add, edit, lookups by name or id, a full list,
 * detail and delete.
 */
using ExtensionManager.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IModuleRepository
    {
        Task AddAsync(Module entity);

        void EditAsync(Module entity);

        Task <Module> GetByNameAsync(string name);

        Task <Module> GetByIdAsync(int id);

        /// <summary>
        /// Returns the whole list directly, with no task and no paging.
        /// </summary>
        IList<Module> GetAllAsync();

        Task<Module> GetDetailAsync(int id);

        Task DeleteAsync(int id);
       
    }
}
