/*
 * Adds and edits regex patterns of a project type. The caller's user id is captured once from the
 * HTTP context and handed to ProjectTypeRegexFactory for stamping. AddAsync builds then saves;
 * EditAsync loads by Id, updates in place, marks edited, then saves, returning the Id.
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
/// Patterns under a project type, stamped with the requesting user's id.
/// </summary>
public class ProjectTypeRegexManager : IProjectTypeRegexManager
{
    private readonly IProjectTypeRegexRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    private readonly string _userId;

    public ProjectTypeRegexManager(
        IProjectTypeRegexRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        // Throws if no HTTP request is active, since HttpContext would then be null.
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(ProjectTypeRegexAddModel model)
    {
        var entity = ProjectTypeRegexFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // Read after the save, so it carries any key assigned while saving.
        return entity.Id;
    }

    public async Task<int> EditAsync(ProjectTypeRegexEditModel model)
    {
        var entity = await _repository.GetByIdAsync(model.Id);
        ProjectTypeRegexFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }
}
