/*
 * Adds and edits languages. The constructor captures the caller's user id from the HTTP context,
 * and LanguageFactory stamps it on new and changed entities. AddAsync builds then saves; EditAsync
 * loads by Id, updates in place, marks edited, then saves.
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
/// Languages, stamped with the id of the user making the request.
/// </summary>
public class LanguageManager : ILanguageManager
{
    private readonly ILanguageRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    private readonly string _userId;

    public LanguageManager(
        ILanguageRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        // Throws if no HTTP request is active, since HttpContext would then be null.
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(LanguageAddModel model)
    {
        var entity = LanguageFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // Read after the save, so it carries any key assigned while saving.
        return entity.Id;
    }

    public async Task<int> EditAsync(LanguageEditModel model)
    {
        var entity = await _repository.GetByIdAsync(model.Id);
        LanguageFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }
}
