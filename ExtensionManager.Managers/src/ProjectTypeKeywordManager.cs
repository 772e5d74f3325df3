/*
 * Adds and edits keywords of a project type. The caller's user id is captured once from the HTTP
 * context and handed to ProjectTypeKeywordFactory for stamping. EditAsync takes
 * ProjectKeywordEditModel, which extends ProjectTypeKeywordAddModel with an Id. Each method
 * commits through a single unit-of-work save.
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
/// Keywords under a project type, stamped with the requesting user's id.
/// </summary>
public class ProjectTypeKeywordManager : IProjectTypeKeywordManager
{
    private readonly IProjectTypeKeywordRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    private readonly string _userId;

    public ProjectTypeKeywordManager(
        IProjectTypeKeywordRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        // Throws if no HTTP request is active, since HttpContext would then be null.
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(ProjectTypeKeywordAddModel model)
    {
        var entity = ProjectTypeKeywordFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // Read after the save, so it carries any key assigned while saving.
        return entity.Id;
    }

    public async Task<int> EditAsync(ProjectKeywordEditModel model)
    {
        var entity = await _repository.GetByIdAsync(model.Id);
        ProjectTypeKeywordFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }
}
