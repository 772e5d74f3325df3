/*
 * Queries LanguageVersion rows for one language, on top of RepositoryBase's staging members. It
 * adds duplicate checks on the version triple, a detail lookup, a paged list and active-only
 * dropdown items. A single projection serves both the detail and list DTOs.
 */
using System.Linq.Expressions;
using ExtensionManager.DataLayer;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

public class LanguageVersionRepository : RepositoryBase<LanguageVersion>, ILanguageVersionRepository
{
    public LanguageVersionRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<bool> IsExistAsync(int languageId, int major, int minor, int patch)
    {
        // An excluded id of 0 makes every stored row count, as long as no row has id 0.
        return IsExistAsync(0, languageId, major, minor, patch);
    }

    public Task<bool> IsExistAsync(int id, int languageId, int major, int minor, int patch)
    {
        // A duplicate needs the same language and all three numbers equal; the given id is
        // skipped. For example, with 1.4.0 stored as row 3, adding 1.4.0 returns true, while
        // editing row 3 to 1.4.0 returns false.
        return Context.LanguageVersions.AnyAsync(x => x.Id != id && x.LanguageId == languageId &&
            x.Major == major && x.Minor == minor && x.Patch == patch);
    }

    public Task<LanguageVersionDetailDto> GetDetailAsync(int id)
    {
        return GetDtoAsync(id, Map<LanguageVersionDetailDto>());
    }

    public Task<TableDto<LanguageVersionListDto>> GetListAsync(LanguageFilterModel model)
    {
        // Only the language filter applies here, so any Search value in the model has no effect on
        // this list.
        var query = Context.LanguageVersions.Where(x => x.LanguageId == model.LanguageId);
        return GetPageAsync(query, model, Map<LanguageVersionListDto>());
    }

    public async Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId)
    {
        // Active versions only, in id order. The label is composed as Major.Minor.Patch, so Major
        // 3, Minor 10 and Patch 2 give "3.10.2".
        return await Context.LanguageVersions
            .Where(x => x.LanguageId == languageId && x.RecordStatus == (int)RecordStatus.Active)
            .OrderBy(x => x.Id)
            .Select(x => new SelectListItemDto { Value = x.Id, Text = x.Major + "." + x.Minor + "." + x.Patch })
            .ToListAsync();
    }

    /// <summary>
    /// One expression fills either DTO, including ReleaseDate.
    /// </summary>
    private static Expression<Func<LanguageVersion, TDto>> Map<TDto>() where TDto : LanguageVersionDetailDto, new()
    {
        return x => new TDto
        {
            Id = x.Id, LanguageId = x.LanguageId, Major = x.Major, Minor = x.Minor, Patch = x.Patch,
            ReleaseDate = x.ReleaseDate, RecordStatus = x.RecordStatus
        };
    }
}
