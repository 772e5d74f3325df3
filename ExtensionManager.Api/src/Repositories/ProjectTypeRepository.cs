/*
 * Queries ProjectType rows, on top of RepositoryBase's staging members. It offers lookup and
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

public class ProjectTypeRepository : RepositoryBase<ProjectType>, IProjectTypeRepository
{
    public ProjectTypeRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<ProjectType> GetByKeyAsync(string key)
    {
        // Returns the first project type with exactly this Key, or null when none has it.
        return Context.ProjectTypes.FirstOrDefaultAsync(x => x.Key == key);
    }

    public Task<bool> AnyAsync(string key)
    {
        // Exact Key match with no id excluded, so any row with that Key yields true.
        return Context.ProjectTypes.AnyAsync(x => x.Key == key);
    }

    public Task<ProjectTypeDetailDto> GetDetailAsync(int id)
    {
        return GetDtoAsync(id, Map<ProjectTypeDetailDto>());
    }

    public Task<TableDto<ProjectTypeListDto>> GetListAsync(FilterModel model)
    {
        // A null Search keeps every project type. Otherwise Key or Name must contain it.
        var query = Context.ProjectTypes.Where(x =>
            model.Search == null || x.Key.Contains(model.Search) || x.Name.Contains(model.Search));
        return GetPageAsync(query, model, Map<ProjectTypeListDto>());
    }

    /// <summary>
    /// One EF-translated expression fills either the detail or the list DTO.
    /// </summary>
    private static Expression<Func<ProjectType, TDto>> Map<TDto>() where TDto : ProjectTypeDetailDto, new()
    {
        return x => new TDto
        {
            Id = x.Id, Key = x.Key, Name = x.Name, Description = x.Description, RecordStatus = x.RecordStatus
        };
    }
}
