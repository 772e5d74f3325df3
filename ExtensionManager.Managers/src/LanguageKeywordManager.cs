/*
 * Service layer over the keyword repository: reads go straight through, while each write stages a
 * change in the repository and then commits it through the shared unit of work. The current user's
 * id is read once from the HTTP context at construction, and the factory stamps it onto created
 * and updated entities. AddAsync and EditAsync do no duplicate checking of their own, so callers
 * use the matching IsExistAsync overload first.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Factories;
using ExtensionManager.Infrastructure.DataLayer;
using ExtensionManager.Infrastructure.Managers;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using ExtensionManager.Utilities;
using Microsoft.AspNetCore.Http;

namespace ExtensionManager.Managers;

public class LanguageKeywordManager : ILanguageKeywordManager
{
    private readonly ILanguageKeywordRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Captured once in the constructor, so the manager must be built inside a request; outside
    /// one, HttpContext is null and construction throws.
    /// </summary>
    private readonly string _userId;

    public LanguageKeywordManager(
        ILanguageKeywordRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public Task<bool> IsExistAsync(int languageId, string keyword)
    {
        return _repository.IsExistAsync(languageId, keyword);
    }

    public async Task<int> AddAsync(LanguageKeywordAddModel model)
    {
        // The factory turns the input model into a new entity and records the user id on it.
        var entity = LanguageKeywordFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        // The commit happens before entity.Id is read, so a key generated by the database on save
        // is the one returned.
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public Task<bool> IsExistAsync(int id, int languageId, string keyword)
    {
        return _repository.IsExistAsync(id, languageId, keyword);
    }

    public async Task<int> EditAsync(LanguageKeywordEditModel model)
    {
        // The loaded entity is updated in place by the factory and then marked as edited, so only
        // one row is written on commit.
        var entity = await _repository.GetByIdAsync(model.Id);
        LanguageKeywordFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<LanguageKeywordDetailDto> GetDetailAsync(int id)
    {
        return await _repository.GetDetailAsync(id);
    }

    public async Task<TableDto<LanguageKeywordListDto>> GetListAsync(LanguageFilterModel model)
    {
        return await _repository.GetListAsync(model);
    }

    public async Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId)
    {
        return await _repository.GetSelectListItemsAsync(languageId);
    }

    public async Task<bool> ToggleStatusAsync(int id)
    {
        // The repository's result is returned as is, but only after the commit has succeeded; a
        // failed save throws instead.
        var result = await _repository.ToggleStatusAsync(id);
        await _unitOfWork.SaveChangesAsync();
        return result;
    }

    public async Task<int> DeleteAsync(int id)
    {
        await _repository.DeleteAsync(id);
        await _unitOfWork.SaveChangesAsync();
        // The returned value is the input id, not anything read back from the repository.
        return id;
    }
}
