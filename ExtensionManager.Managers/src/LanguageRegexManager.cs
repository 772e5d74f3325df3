/*
 * Service layer over the language regex repository, shaped the same way as the keyword manager.
 * Queries pass directly to the repository. Add, edit, toggle and delete each stage a change and
 * then commit it with one SaveChangesAsync call on the unit of work. The user id comes from the
 * request's claims at construction and is handed to the factory for audit stamping. Duplicate
 * checks live in the separate IsExistAsync overloads and are not run by the write methods.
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

public class LanguageRegexManager : ILanguageRegexManager
{
    private readonly ILanguageRegexRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Read from HttpContext when the manager is constructed, so an instance created outside a
    /// request throws in the constructor.
    /// </summary>
    private readonly string _userId;

    public LanguageRegexManager(
        ILanguageRegexRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public Task<bool> IsExistAsync(int languageId, string regex)
    {
        return _repository.IsExistAsync(languageId, regex);
    }

    public async Task<int> AddAsync(LanguageRegexAddModel model)
    {
        // The factory builds the entity from the model and attaches the current user id.
        var entity = LanguageRegexFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        // The save runs before entity.Id is returned, so an identity key assigned by the database
        // is included.
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public Task<bool> IsExistAsync(int id, int languageId, string regex)
    {
        return _repository.IsExistAsync(id, languageId, regex);
    }

    public async Task<int> EditAsync(LanguageRegexEditModel model)
    {
        // The stored entity is fetched first so that the factory overwrites its fields rather than
        // building a second record.
        var entity = await _repository.GetByIdAsync(model.Id);
        LanguageRegexFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<LanguageRegexDetailDto> GetDetailAsync(int id)
    {
        return await _repository.GetDetailAsync(id);
    }

    public async Task<TableDto<LanguageRegexListDto>> GetListAsync(LanguageFilterModel model)
    {
        return await _repository.GetListAsync(model);
    }

    public async Task<IEnumerable<SelectListItemDto>> GetSelectListItemsAsync(int languageId)
    {
        return await _repository.GetSelectListItemsAsync(languageId);
    }

    public async Task<bool> ToggleStatusAsync(int id)
    {
        // This is committed right away, so the caller receives the flag only once the change has
        // been saved.
        var result = await _repository.ToggleStatusAsync(id);
        await _unitOfWork.SaveChangesAsync();
        return result;
    }

    public async Task<int> DeleteAsync(int id)
    {
        await _repository.DeleteAsync(id);
        await _unitOfWork.SaveChangesAsync();
        // The method echoes back the id it was given.
        return id;
    }
}
