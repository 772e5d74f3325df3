/*
 * Service layer for project types. Reads pass straight to the repository. Add, edit and delete
 * each stage a change and then commit it through the unit of work. The user id is read from the
 * HTTP context when the manager is constructed and given to the factory for created and edited
 * rows.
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

public class ProjectTypeManager : IProjectTypeManager
{
    private readonly IProjectTypeRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Set in the constructor from HttpContext, so the manager must be created inside a request.
    /// </summary>
    private readonly string _userId;

    public ProjectTypeManager(
        IProjectTypeRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(ProjectTypeAddModel model)
    {
        var entity = ProjectTypeFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // The save runs before entity.Id is read, so a generated key is returned.
        return entity.Id;
    }

    public async Task<int> EditAsync(ProjectTypeEditModel model)
    {
        // The tracked entity is fetched and then overwritten in place by the factory.
        var entity = await _repository.GetByIdAsync(model.Id);
        ProjectTypeFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<ProjectTypeDetailDto> GetDetailAsync(int id)
    {
        return await _repository.GetDetailAsync(id);
    }

    public async Task<TableDto<ProjectTypeListDto>> GetListAsync(FilterModel model)
    {
        // Filtering and paging are handled by the repository.
        return await _repository.GetListAsync(model);
    }

    public async Task<int> DeleteAsync(int id)
    {
        await _repository.DeleteAsync(id);
        await _unitOfWork.SaveChangesAsync();
        // The returned value is the requested id.
        return id;
    }
}
