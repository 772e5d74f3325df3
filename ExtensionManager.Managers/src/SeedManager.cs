/*
 * Seeds startup data in a fixed order: roles, a default user, two project types, one operation,
 * and the link between the DotNetCore type and the Crud operation. Each step first checks whether
 * its records exist, so a repeat run adds only what is missing. The order matters because the user
 * needs the Developer role, and the final link looks up the type and operation that the earlier
 * steps saved. The id of a user created in this run is kept in _userId and stamped onto the rows
 * seeded after it.
 */
using ExtensionManager.Entities;
using ExtensionManager.Factories;
using ExtensionManager.Infrastructure.DataLayer;
using ExtensionManager.Infrastructure.Managers;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Models;
using ExtensionManager.Utilities;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace ExtensionManager.Managers;

public class SeedManager : ISeedManager
{
    private readonly UserManager<User> _userManager;
    private readonly RoleManager<IdentityRole> _roleManager;
    private readonly IProjectTypeRepository _projectTypeRepository;
    private readonly IOperationRepository _operationRepository;
    private readonly IProjectTypeOperationRepository _projectTypeOperationRepository;
    private readonly IUnitOfWork _unitOfWork;
    private readonly IConfiguration _configuration;
    /// <summary>
    /// This is set only when the default user is created in the current run. On a later run the
    /// user already exists, so it stays null and any newly seeded rows are stamped with null.
    /// </summary>
    private string _userId;

    public SeedManager(
        RoleManager<IdentityRole> roleManager,
        UserManager<User> userManager,
        IProjectTypeRepository projectTypeRepository,
        IOperationRepository operationRepository,
        IProjectTypeOperationRepository projectTypeOperationRepository,
        IUnitOfWork unitOfWork,
        IConfiguration configuration)
    {
        _roleManager = roleManager;
        _userManager = userManager;
        _projectTypeRepository = projectTypeRepository;
        _operationRepository = operationRepository;
        _projectTypeOperationRepository = projectTypeOperationRepository;
        _unitOfWork = unitOfWork;
        _configuration = configuration;
    }

    public async Task InitializeAsync()
    {
        await SeedRolesAsync();
        await SeedUsersAsync();
        await SeedProjectTypesAsync();
        await SeedOperationsAsync();
        await SeedProjectTypeOperationsAsync();
    }

    private async Task SeedRolesAsync()
    {
        // The later steps swallow all exceptions, so a failure skips only the rest of that step
        // and seeding goes on; a failure here is passed on, since the users need the roles.
        if (!await _roleManager.Roles.AnyAsync(x => x.Name.Equals("Administrator")))
            await _roleManager.CreateAsync(new IdentityRole("Administrator"));
        if (!await _roleManager.Roles.AnyAsync(x => x.Name.Equals("Developer")))
            await _roleManager.CreateAsync(new IdentityRole("Developer"));
    }

    private async Task SeedUsersAsync()
    {
        try
        {
            // Read from configuration under Seed:DefaultPassword and used for every user created
            // below.
            var defaultPassword = _configuration["Seed:DefaultPassword"];
            var defaultUsers = new List<User>
            {
                new()
                {
                    // The user name doubles as the key for the existence check, so changing it
                    // would seed a second user on the next run.
                    UserName = "jordan.smith@devteam.example",
                    FirstName = "Jordan",
                    LastName = "Smith",
                    Email = "jordan.smith@devteam.example",
                    EmailConfirmed = true,
                    CreatedOn = Utility.GetDateTime(),
                    RecordStatus = (int)RecordStatus.Approved
                }
            };
            foreach (var user in defaultUsers)
            {
                // Each user is created only if no account has that user name yet. An existing
                // account is left unchanged and gets no role.
                if (!await _userManager.Users.AnyAsync(x => x.UserName.Equals(user.UserName)))
                {
                    await _userManager.CreateAsync(user, defaultPassword);
                    // The role name is looked up from the stored role rather than taken from the
                    // literal.
                    var role = await _roleManager.FindByNameAsync("Developer");
                    await _userManager.AddToRoleAsync(user, role.Name);

                    // This records the new user's id, which Identity assigns during CreateAsync,
                    // for the seed steps that follow.
                    if (user.UserName == "jordan.smith@devteam.example")
                        _userId = user.Id;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private async Task SeedProjectTypesAsync()
    {
        try
        {
            // The check goes by key, so a type already stored under "DotNetCore" is left unchanged
            // whatever its name.
            if (!await _projectTypeRepository.AnyAsync("DotNetCore"))
            {
                await _projectTypeRepository.AddAsync(ProjectTypeFactory.Create(new ProjectTypeAddModel
                {
                    Key = "DotNetCore", Name = "DotNetCore"
                }, _userId));
                // Each add is saved at once with synchronous SaveChanges, so the next AnyAsync and
                // later GetByKeyAsync lookups see the row.
                _unitOfWork.SaveChanges();
            }

            if (!await _projectTypeRepository.AnyAsync("Angular"))
            {
                await _projectTypeRepository.AddAsync(ProjectTypeFactory.Create(new ProjectTypeAddModel
                {
                    Key = "Angular", Name = "Angular"
                }, _userId));
                _unitOfWork.SaveChanges();
            }
        }
        catch (Exception)
        {
        }
    }

    private async Task SeedOperationsAsync()
    {
        try
        {
            // This runs only after the project types are saved. An operation stored under the key
            // "Crud" is not added again.
            if (!await _operationRepository.AnyAsync("Crud"))
            {
                await _operationRepository.AddAsync(OperationFactory.Create(new OperationAddModel
                {
                    Key = "Crud", Name = "Crud"
                }, _userId));
                _unitOfWork.SaveChanges();
            }
        }
        catch (Exception)
        {
        }
    }

    private async Task SeedProjectTypeOperationsAsync()
    {
        try
        {
            // Both records are looked up by the keys the earlier steps used. If either step failed
            // and was skipped, its lookup returns null and no link is made.
            var dotNetType = await _projectTypeRepository.GetByKeyAsync("DotNetCore");
            var crudOperation = await _operationRepository.GetByKeyAsync("Crud");
            // The link is added only when both sides exist and the pair is not yet linked, so
            // repeat runs add no duplicates.
            if (dotNetType != null && crudOperation != null &&
                !await _projectTypeOperationRepository.AnyAsync(dotNetType.Id, crudOperation.Id))
            {
                await _projectTypeOperationRepository.AddAsync(
                    ProjectTypeOperationFactory.Create(dotNetType.Id, crudOperation.Id, _userId));
                // This is saved at once, so a ProjectOperationManager add for this project type
                // and operation can find the link.
                _unitOfWork.SaveChanges();
            }
        }
        catch (Exception)
        {
        }
    }
}
