using System.Linq.Expressions;
using ExtensionManager.DataLayer;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

/// <summary>
/// Members every repository shares; nothing here saves, the managers save through the unit of work.
/// </summary>
public abstract class RepositoryBase<T> where T : EntityBase
{
    protected readonly ExtensionManagerDbContext Context;

    protected RepositoryBase(ExtensionManagerDbContext context)
    {
        Context = context;
    }

    public async Task AddAsync(T entity)
    {
        await Context.Set<T>().AddAsync(entity);
    }

    public void Edit(T entity)
    {
        Context.Set<T>().Update(entity);
    }

    public async Task<T> GetByIdAsync(int id)
    {
        return await Context.Set<T>().FindAsync(id);
    }

    public async Task DeleteAsync(int id)
    {
        var entity = await GetByIdAsync(id);
        if (entity != null)
            Context.Set<T>().Remove(entity);
    }

    /// <summary>
    /// Flips Active and Inactive; true when the record is now Active, false when there is no such
    /// record.
    /// </summary>
    public async Task<bool> ToggleStatusAsync(int id)
    {
        var entity = await GetByIdAsync(id);
        if (entity == null)
            return false;

        entity.RecordStatus = entity.RecordStatus == (int)RecordStatus.Active
            ? (int)RecordStatus.Inactive
            : (int)RecordStatus.Active;
        return entity.RecordStatus == (int)RecordStatus.Active;
    }

    protected Task<TDto> GetDtoAsync<TDto>(int id, Expression<Func<T, TDto>> map)
    {
        return Context.Set<T>().Where(x => x.Id == id).Select(map).FirstOrDefaultAsync();
    }

    /// <summary>
    /// One page of the matching rows in id order, with the count of all of them; pages start at 1.
    /// </summary>
    protected async Task<TableDto<TDto>> GetPageAsync<TDto>(IQueryable<T> query, FilterModel model,
        Expression<Func<T, TDto>> map)
    {
        return new TableDto<TDto>
        {
            TotalCount = await query.CountAsync(),
            Items = await query.OrderBy(x => x.Id)
                .Skip((model.PageNumber - 1) * model.PageSize)
                .Take(model.PageSize)
                .Select(map)
                .ToListAsync()
        };
    }
}
