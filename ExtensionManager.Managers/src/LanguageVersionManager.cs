/*
 * Service layer over the language version repository. A version is identified within its language
 * by three integers, so the duplicate checks take major, minor and patch separately; for example,
 * 2.1.0 is checked as (languageId, 2, 1, 0). Queries pass straight to the repository. Every write
 * stages a change and then commits it through the unit of work, and the factory stamps created and
 * edited rows with the user id taken from the request at construction.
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

public class LanguageVersionManager : ILanguageVersionManager
{
    private readonly ILanguageVersionRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Set once from the request's user, so a manager built where HttpContext is null throws during
    /// construction.
    /// </summary>
    private readonly string _userId;

    public LanguageVersionManager(
        ILanguageVersionRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    /// <summary>
    /// Checks one language for the full major, minor and patch triple.
    /// </summary>
    public Task<bool> IsExistAsync(int languageId, int major, int minor, int patch)
    {
        return _repository.IsExistAsync(languageId, major, minor, patch);
    }

    public async Task<int> AddAsync(LanguageVersionAddModel model)
    {
        var entity = LanguageVersionFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        // The save comes before entity.Id is read, so a generated key is returned.
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    /// <summary>
    /// The edit-time check takes the record id along with the same triple of numbers.
    /// </summary>
    public Task<bool> IsExistAsync(int id, int languageId, int major, int minor, int patch)
    {
        return _repository.IsExistAsync(id, languageId, major, minor, patch);
    }

    public async Task<int> EditAsync(LanguageVersionEditModel model)
    {
        var entity = await _repository.GetByIdAsync(model.Id);
        // The factory copies the edited fields, including the version numbers, onto the loaded
        // entity along with the editing user's id.
        LanguageVersionFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<LanguageVersionDetailDto> GetDetailAsync(int id)
    {
        return await _repository.GetDetailAsync(id);
    }

    public async Task<TableDto<LanguageVersionListDto>> GetListAsync(LanguageFilterModel model)
    {
        return await _repository.GetListAsync(model);
    }

    public async Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId)
    {
        return await _repository.GetSelectListItemsAsync(languageId);
    }

    public async Task<bool> ToggleStatusAsync(int id)
    {
        var result = await _repository.ToggleStatusAsync(id);
        // The toggle result is returned only after it has been committed.
        await _unitOfWork.SaveChangesAsync();
        return result;
    }

    public async Task<int> DeleteAsync(int id)
    {
        await _repository.DeleteAsync(id);
        await _unitOfWork.SaveChangesAsync();
        // The returned value is the id that was passed in.
        return id;
    }
}
