/*
 * Service layer for projects. A project's type arrives as a string key in the add and edit models,
 * and it is resolved to a project type id through the project type repository before the factory
 * builds or updates the entity. Reads, including the select-list helpers, pass straight to the
 * project repository. Each write commits through the unit of work, and the current user's id is
 * captured from the HTTP context at construction.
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

public class ProjectManager : IProjectManager
{
    private readonly IProjectTypeRepository _projectTypeRepository;
    private readonly IProjectRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Captured once from HttpContext, so the manager cannot be constructed outside a request.
    /// </summary>
    private readonly string _userId;

    public ProjectManager(
        IProjectRepository repository,
        IProjectTypeRepository projectTypeRepository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _projectTypeRepository = projectTypeRepository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(ProjectAddModel model)
    {
        // For example, a model with ProjectTypeKey "Angular" takes that type's id. An unknown key
        // stops the add before anything is staged.
        var projectType = await _projectTypeRepository.GetByKeyAsync(model.ProjectTypeKey);
        if (projectType == null)
            throw new Exception("Project type not found");
        
        var entity = ProjectFactory.Create(model, projectType.Id, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // The save happens first, so the returned id is the one the database assigned.
        return entity.Id;
    }

    public async Task<int> EditAsync(ProjectEditModel model)
    {
        // The project is loaded before the key is checked. An unknown type key therefore still
        // throws before any change is committed.
        var entity = await _repository.GetByIdAsync(model.Id);
        
        var projectType = await _projectTypeRepository.GetByKeyAsync(model.ProjectTypeKey);
        if (projectType == null)
            throw new Exception("Project type not found");
        
        // The factory receives the resolved type id, so a project can be moved to another type by
        // sending a different key.
        ProjectFactory.Update(model, entity, projectType.Id, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<ProjectDetailDto> GetDetailAsync(int id)
    {
        return await _repository.GetDetailAsync(id);
    }

    public async Task<TableDto<ProjectListDto>> GetListAsync(FilterModel model)
    {
        return await _repository.GetListAsync(model);
    }

    public async Task<ProjectDetailDto> GetForEdit(int id)
    {
        // Unlike GetDetailAsync, this goes through the repository's edit-specific query, yet it
        // returns the same DTO type.
        return await _repository.GetForEdit(id);
    }

    public async Task<List<SelectListItemDto>> GetSelectedItemsAsync(int frameworkId)
    {
        return await _repository.GetSelectedItemsAsync(frameworkId);
    }

    public async Task<List<SelectListItemDto>> GetSelectedPlatformItemsAsync()
    {
        return await _repository.GetSelectedPlatformItemsAsync();
    }

    public async Task<bool> ToggleStatus(int id)
    {
        // This commits straight after the repository call, and the result is returned only if the
        // save succeeds.
        var result = await _repository.ToggleStatus(id);
        await _unitOfWork.SaveChangesAsync();
        return result;
    }

    public async Task<int> DeleteAsync(int id)
    {
        await _repository.DeleteAsync(id);
        await _unitOfWork.SaveChangesAsync();
        // The returned value is the input id.
        return id;
    }
}
