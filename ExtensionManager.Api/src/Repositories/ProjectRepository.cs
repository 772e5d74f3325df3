/*
 * Queries Project rows, on top of RepositoryBase's staging members. It offers detail and edit
 * lookups, a paged searchable list, and dropdown items for projects of one type and for every
 * platform. Its projection pulls in the project type's Key through a subquery on the same context.
 */
using System.Linq.Expressions;
using ExtensionManager.DataLayer;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

public class ProjectRepository : RepositoryBase<Project>, IProjectRepository
{
    public ProjectRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<ProjectDetailDto> GetDetailAsync(int id)
    {
        return GetDtoAsync(id, Map<ProjectDetailDto>());
    }

    /// <summary>
    /// Returns the same DTO as GetDetailAsync.
    /// </summary>
    public Task<ProjectDetailDto> GetForEdit(int id)
    {
        return GetDetailAsync(id);
    }

    public Task<TableDto<ProjectListDto>> GetListAsync(FilterModel model)
    {
        var query = Context.Projects.Where(x =>
            model.Search == null || x.Key.Contains(model.Search) || x.Name.Contains(model.Search));
        return GetPageAsync(query, model, Map<ProjectListDto>());
    }

    /// <summary>
    /// Filters on ProjectTypeId equal to frameworkId and applies no RecordStatus filter, so
    /// inactive projects are listed too.
    /// </summary>
    public Task<List<SelectListItemDto>> GetSelectedItemsAsync(int frameworkId)
    {
        return Context.Projects.Where(x => x.ProjectTypeId == frameworkId).OrderBy(x => x.Id)
            .Select(x => new SelectListItemDto { Value = x.Id, Text = x.Name })
            .ToListAsync();
    }

    public Task<List<SelectListItemDto>> GetSelectedPlatformItemsAsync()
    {
        // Every platform is returned in id order, with no status filter.
        return Context.Platforms.OrderBy(x => x.Id)
            .Select(x => new SelectListItemDto { Value = x.Id, Text = x.Name })
            .ToListAsync();
    }

    public Task<bool> ToggleStatus(int id)
    {
        // Delegates to RepositoryBase.ToggleStatusAsync, so the new status is only staged until
        // the context is saved.
        return ToggleStatusAsync(id);
    }

    /// <summary>
    /// Not static, because the ProjectTypeKey subquery reads Context.ProjectTypes. FirstOrDefault
    /// leaves ProjectTypeKey null when no project type has the project's ProjectTypeId.
    /// </summary>
    private Expression<Func<Project, TDto>> Map<TDto>() where TDto : ProjectDetailDto, new()
    {
        return x => new TDto
        {
            Id = x.Id, Key = x.Key, ProjectTypeId = x.ProjectTypeId,
            ProjectTypeKey = Context.ProjectTypes.Where(t => t.Id == x.ProjectTypeId).Select(t => t.Key).FirstOrDefault(),
            Name = x.Name, Language = x.Language, RecordStatus = x.RecordStatus
        };
    }
}
