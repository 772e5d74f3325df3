/*
 * Service layer for operations: add, edit, detail, paged list and delete. Reads go straight to the
 * repository, and each write is committed at once with SaveChangesAsync on the unit of work. The
 * creating or editing user's id is taken from the HTTP context when the manager is built and
 * passed to the factory.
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

public class OperationManager : IOperationManager
{
    private readonly IOperationRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Read in the constructor, so the manager must be resolved inside a request.
    /// </summary>
    private readonly string _userId;

    public OperationManager(
        IOperationRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _repository = repository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(OperationAddModel model)
    {
        var entity = OperationFactory.Create(model, _userId);
        await _repository.AddAsync(entity);
        // The commit precedes reading entity.Id, so a database-generated id is returned.
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<int> EditAsync(OperationEditModel model)
    {
        // The entity is loaded and then changed in place by the factory before it is marked as
        // edited.
        var entity = await _repository.GetByIdAsync(model.Id);
        OperationFactory.Update(model, entity, _userId);
        _repository.Edit(entity);
        await _unitOfWork.SaveChangesAsync();
        return entity.Id;
    }

    public async Task<OperationDetailDto> GetDetailAsync(int id)
    {
        // Filtering, paging and mapping for these reads happen in the repository.
        return await _repository.GetDetailAsync(id);
    }

    public async Task<TableDto<OperationListDto>> GetListAsync(FilterModel model)
    {
        return await _repository.GetListAsync(model);
    }

    public async Task<int> DeleteAsync(int id)
    {
        await _repository.DeleteAsync(id);
        await _unitOfWork.SaveChangesAsync();
        // The returned value is the id that was passed in.
        return id;
    }
}
