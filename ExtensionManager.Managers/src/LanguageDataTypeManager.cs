/*
 * Adds and edits language data types. The caller's user id is read once at construction and passed
 * to LanguageDataTypeFactory to stamp each created or updated entity. Both methods end with one
 * unit-of-work save and return the entity's Id.
 */
using ExtensionManager.Factories;
using ExtensionManager.Infrastructure.DataLayer;
using ExtensionManager.Infrastructure.Managers;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using ExtensionManager.Utilities;
using Microsoft.AspNetCore.Http;

namespace ExtensionManager.Managers;

/// <summary>
/// Data types of a language, stamped with the requesting user's id.
/// </summary>
public class LanguageDataTypeManager : ILanguageDataTypeManager
{
    private readonly ILanguageDataTypeRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    private readonly string _userId;

    public LanguageDataTypeManager(
        ILanguageDataTypeRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        // Throws if no HTTP request is active, since HttpContext would then be null.
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(LanguageDataTypeAddModel model)
    {
        var entity = LanguageDataTypeFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // Read after the save, so it carries any key assigned while saving.
        return entity.Id;
    }

    public async Task<int> EditAsync(LanguageDataTypeEditModel model)
    {
        var entity = await _repository.GetByIdAsync(model.Id);
        LanguageDataTypeFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }
}
