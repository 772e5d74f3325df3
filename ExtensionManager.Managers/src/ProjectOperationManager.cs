/*
 * Records that an operation has been requested for a project, and later updates that request's
 * status. AddAsync resolves the operation key and project id, then finds the link between the
 * project's type and that operation, and the new row stores that link's id.
 * UpdateOprationStatusAsync overwrites the status and message of an existing project operation.
 * Both methods commit through the unit of work, and new rows are stamped with the user id captured
 * from the request at construction.
 */
using ExtensionManager.Factories;
using ExtensionManager.Infrastructure.DataLayer;
using ExtensionManager.Infrastructure.Managers;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using ExtensionManager.Utilities;
using Microsoft.AspNetCore.Http;

namespace ExtensionManager.Managers;

public class ProjectOperationManager : IProjectOperationManager
{
    private readonly IOperationRepository _operationRepository;
    private readonly IProjectRepository _projectRepository;
    private readonly IProjectTypeOperationRepository _projectTypeOperationRepository;
    private readonly IProjectOperationRepository _repository;
    private readonly IUnitOfWork _unitOfWork;
    private readonly string _userId;

    public ProjectOperationManager(
        IOperationRepository operationRepository,
        IProjectRepository projectRepository,
        IProjectTypeOperationRepository projectTypeOperationRepository,
        IProjectOperationRepository repository,
        IUnitOfWork unitOfWork,
        IHttpContextAccessor contextAccessor)
    {
        _operationRepository = operationRepository;
        _projectRepository = projectRepository;
        _projectTypeOperationRepository = projectTypeOperationRepository;
        _repository = repository;
        _unitOfWork = unitOfWork;
        _userId = contextAccessor.HttpContext.User.GetUserId();
    }

    public async Task<int> AddAsync(ProjectOperationAddModel model)
    {
        // Lookups run in order (operation, project, type-operation link). The first missing one
        // throws before anything is staged.
        var operation = await _operationRepository.GetByKeyAsync(model.OperationKey);
        if (operation == null)
            throw new Exception("Operation not found");

        var project = await _projectRepository.GetByIdAsync(model.ProjectId);
        if (project == null)
            throw new Exception("Project not found");

        // The link is chosen by the pair (project's type id, operation id). If no link exists for
        // that pair, the .Id access below throws a NullReferenceException.
        var projectTypeOperation =
            await _projectTypeOperationRepository.GetByProjectTypeIdAndOperationIdAsync(project.ProjectTypeId,
                operation.Id);

        // The entity refers to the type-operation link, not to the operation directly.
        var entity = ProjectOperationFactory.Create(model, projectTypeOperation.Id, _userId);
        await _repository.AddAsync(entity);
        await _unitOfWork.SaveChangesAsync();
        // The id is read after the commit, so it is the key assigned on save.
        return entity.Id;
    }

    public async Task<bool> UpdateOprationStatusAsync(UpdateOprationStatusModel model)
    {
        var operation = await _repository.GetByIdAsync(model.Id);

        if (operation == null)
            throw new Exception("Project operation not found");

        // Only status and message are overwritten; the other fields, including the audit user, are
        // left as they were.
        operation.OperationStatus = model.OperationStatus;
        operation.OperationMessage = model.OperationMessage;

        _repository.Edit(operation);
        await _unitOfWork.SaveChangesAsync();
        // The method returns true in every case where it does not throw.
        return true;
    }
}
