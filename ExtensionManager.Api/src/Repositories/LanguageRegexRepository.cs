/*
 * Queries LanguageRegex rows for one language, on top of RepositoryBase's staging members. It adds
 * duplicate checks on the exact pattern, a detail lookup, a paged list searchable by key or
 * pattern, and active-only dropdown items. A single projection serves both the detail and list
 * DTOs.
 */
using System.Linq.Expressions;
using ExtensionManager.DataLayer;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

public class LanguageRegexRepository : RepositoryBase<LanguageRegex>, ILanguageRegexRepository
{
    public LanguageRegexRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<bool> IsExistAsync(int languageId, string regex)
    {
        // An excluded id of 0 makes every stored row count, as long as no row has id 0.
        return IsExistAsync(0, languageId, regex);
    }

    public Task<bool> IsExistAsync(int id, int languageId, string regex)
    {
        // Two rows are duplicates only when they have the same language and an identical Regex
        // string; Key plays no part. The given id is skipped, so an edited row does not match
        // itself.
        return Context.LanguageRegexes.AnyAsync(x =>
            x.Id != id && x.LanguageId == languageId && x.Regex == regex);
    }

    public Task<LanguageRegexDetailDto> GetDetailAsync(int id)
    {
        return GetDtoAsync(id, Map<LanguageRegexDetailDto>());
    }

    public Task<TableDto<LanguageRegexListDto>> GetListAsync(LanguageFilterModel model)
    {
        // A null Search keeps all rows of the language. Otherwise a row matches when either its
        // Key or its Regex contains Search.
        var query = Context.LanguageRegexes.Where(x => x.LanguageId == model.LanguageId &&
            (model.Search == null || x.Key.Contains(model.Search) || x.Regex.Contains(model.Search)));
        return GetPageAsync(query, model, Map<LanguageRegexListDto>());
    }

    public async Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId)
    {
        // Active rows only, in id order, labelled with Key rather than the pattern itself.
        return await Context.LanguageRegexes
            .Where(x => x.LanguageId == languageId && x.RecordStatus == (int)RecordStatus.Active)
            .OrderBy(x => x.Id)
            .Select(x => new SelectListItemDto { Value = x.Id, Text = x.Key })
            .ToListAsync();
    }

    /// <summary>
    /// One expression, translated by EF, fills either the detail or the list DTO. The version ids
    /// pass through as nullable values.
    /// </summary>
    private static Expression<Func<LanguageRegex, TDto>> Map<TDto>() where TDto : LanguageRegexDetailDto, new()
    {
        return x => new TDto
        {
            Id = x.Id, LanguageId = x.LanguageId, Key = x.Key, Regex = x.Regex, Description = x.Description,
            CheckVersion = x.CheckVersion, ImplementedVersionId = x.ImplementedVersionId,
            ObsoletedVersionId = x.ObsoletedVersionId, RecordStatus = x.RecordStatus
        };
    }
}
