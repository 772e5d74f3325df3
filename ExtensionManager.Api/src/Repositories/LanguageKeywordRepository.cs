/*
 * Queries LanguageKeyword rows for one language, on top of RepositoryBase's staging members. It
 * adds duplicate checks, a detail lookup, a paged searchable list and active-only dropdown items.
 * Detail and list both use one projection, so the two DTO types carry the same fields.
 */
using System.Linq.Expressions;
using ExtensionManager.DataLayer;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using Microsoft.EntityFrameworkCore;

namespace ExtensionManager.Repositories;

public class LanguageKeywordRepository : RepositoryBase<LanguageKeyword>, ILanguageKeywordRepository
{
    public LanguageKeywordRepository(ExtensionManagerDbContext context) : base(context)
    {
    }

    public Task<bool> IsExistAsync(int languageId, string keyword)
    {
        // Passing 0 as the excluded id lets every stored row count, as long as no row has id 0.
        return IsExistAsync(0, languageId, keyword);
    }

    public Task<bool> IsExistAsync(int id, int languageId, string keyword)
    {
        // Matches exact language and keyword text, skipping the row whose id is given. For
        // example, editing row 5 with its unchanged keyword finds only row 5, which is excluded,
        // so the result is false.
        return Context.LanguageKeywords.AnyAsync(x =>
            x.Id != id && x.LanguageId == languageId && x.Keyword == keyword);
    }

    public Task<LanguageKeywordDetailDto> GetDetailAsync(int id)
    {
        return GetDtoAsync(id, Map<LanguageKeywordDetailDto>());
    }

    public Task<TableDto<LanguageKeywordListDto>> GetListAsync(LanguageFilterModel model)
    {
        // The language filter always applies. A null Search skips the text filter, and otherwise
        // keywords containing Search match.
        var query = Context.LanguageKeywords.Where(x =>
            x.LanguageId == model.LanguageId && (model.Search == null || x.Keyword.Contains(model.Search)));
        return GetPageAsync(query, model, Map<LanguageKeywordListDto>());
    }

    public async Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId)
    {
        // Only Active keywords are returned, in id order, with the keyword text as the label.
        return await Context.LanguageKeywords
            .Where(x => x.LanguageId == languageId && x.RecordStatus == (int)RecordStatus.Active)
            .OrderBy(x => x.Id)
            .Select(x => new SelectListItemDto { Value = x.Id, Text = x.Keyword })
            .ToListAsync();
    }

    /// <summary>
    /// Kept as an expression so EF can translate it into a column selection. The generic constraint
    /// lets the same mapping build either the detail or the list DTO.
    /// </summary>
    private static Expression<Func<LanguageKeyword, TDto>> Map<TDto>() where TDto : LanguageKeywordDetailDto, new()
    {
        return x => new TDto
        {
            Id = x.Id, LanguageId = x.LanguageId, Keyword = x.Keyword, RecordStatus = x.RecordStatus
        };
    }
}
