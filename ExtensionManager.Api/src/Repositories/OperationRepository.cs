/*
 * Queries Operation rows, on top of RepositoryBase's staging members. It offers lookup and
 * existence checks by Key, a detail lookup, and a paged list searchable by key or name. A single
 * projection serves both the detail and list DTOs.
 */
using System.Linq.Expressions;
using ExtensionManager.DataLayer;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

public class OperationRepository : RepositoryBase<Operation>, IOperationRepository
{
    public OperationRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<Operation> GetByKeyAsync(string key)
    {
        // Returns the first operation with exactly this Key, or null when none matches.
        return Context.Operations.FirstOrDefaultAsync(x => x.Key == key);
    }

    public Task<bool> AnyAsync(string key)
    {
        // Exact Key match with no id excluded, so any existing row with that Key yields true.
        return Context.Operations.AnyAsync(x => x.Key == key);
    }

    public Task<OperationDetailDto> GetDetailAsync(int id)
    {
        return GetDtoAsync(id, Map<OperationDetailDto>());
    }

    public Task<TableDto<OperationListDto>> GetListAsync(FilterModel model)
    {
        // A null Search keeps every operation. Otherwise Key or Name must contain it.
        var query = Context.Operations.Where(x =>
            model.Search == null || x.Key.Contains(model.Search) || x.Name.Contains(model.Search));
        return GetPageAsync(query, model, Map<OperationListDto>());
    }

    /// <summary>
    /// One EF-translated expression fills either the detail or the list DTO.
    /// </summary>
    private static Expression<Func<Operation, TDto>> Map<TDto>() where TDto : OperationDetailDto, new()
    {
        return x => new TDto
        {
            Id = x.Id, Key = x.Key, Name = x.Name, Description = x.Description, RecordStatus = x.RecordStatus
        };
    }
}
