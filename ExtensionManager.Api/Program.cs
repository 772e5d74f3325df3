/*
 * Sets up and starts the web API. It registers a SQLite-backed EF Core context, ASP.NET Core
 * Identity, and a scoped repository and manager for each entity. It then creates and seeds the
 * database before serving any request. Each HTTP endpoint is a thin lambda: it binds route, query
 * or JSON body values into a model, resolves the matching manager from the request scope and
 * returns what the manager returns. All routes under /api need an authenticated user, while the
 * Identity endpoints are mapped outside that group.
 */
using ExtensionManager.DataLayer;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.DataLayer;
using ExtensionManager.Infrastructure.Managers;
using ExtensionManager.Infrastructure.Repositories;
using ExtensionManager.Managers;
using ExtensionManager.Models;
using ExtensionManager.Repositories;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using ConfigurationManager = ExtensionManager.Managers.ConfigurationManager;
using IConfigurationManager = ExtensionManager.Infrastructure.Managers.IConfigurationManager;

// Every registration below has to happen before builder.Build(), because the container takes no
// new services after that.
var builder = WebApplication.CreateBuilder(args);
var services = builder.Services;
// AddDbContext registers the context as scoped, so each request gets one instance that its
// repositories and its unit of work share. The connection string is read from the
// DefaultConnection entry of configuration.
services.AddDbContext<ExtensionManagerDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("DefaultConnection")));
// IUnitOfWork is resolved by returning the request's existing ExtensionManagerDbContext, so saving
// through it writes what the repositories staged on that same instance. A plain type mapping here
// would construct a second context, which would see none of those staged changes.
services.AddScoped<IUnitOfWork>(provider => provider.GetRequiredService<ExtensionManagerDbContext>());
services.AddHttpContextAccessor();
services.AddAuthorization();
// Adds Identity with its sign-in endpoints' services and role support through IdentityRole. Users
// and roles are stored through the same context, whose IdentityDbContext base supplies their
// tables.
services.AddIdentityApiEndpoints<User>().AddRoles<IdentityRole>()
    .AddEntityFrameworkStores<ExtensionManagerDbContext>();

// Repositories are scoped, so they live for one request and receive that request's context.
services.AddScoped<ILanguageRepository, LanguageRepository>();
services.AddScoped<ILanguageDataTypeRepository, LanguageDataTypeRepository>();
services.AddScoped<ILanguageKeywordRepository, LanguageKeywordRepository>();
services.AddScoped<ILanguageRegexRepository, LanguageRegexRepository>();
services.AddScoped<ILanguageVersionRepository, LanguageVersionRepository>();
services.AddScoped<IOperationRepository, OperationRepository>();
services.AddScoped<IProjectRepository, ProjectRepository>();
services.AddScoped<IProjectOperationRepository, ProjectOperationRepository>();
services.AddScoped<IProjectTypeRepository, ProjectTypeRepository>();
services.AddScoped<IProjectTypeKeywordRepository, ProjectTypeKeywordRepository>();
services.AddScoped<IProjectTypeOperationRepository, ProjectTypeOperationRepository>();
services.AddScoped<IProjectTypeRegexRepository, ProjectTypeRegexRepository>();

// Managers are scoped as well. ConfigurationManager and IConfigurationManager here are the aliases
// from the usings, which pick the ExtensionManager types over the framework type of the same name.
services.AddScoped<IConfigurationManager, ConfigurationManager>();
services.AddScoped<ILanguageManager, LanguageManager>();
services.AddScoped<ILanguageDataTypeManager, LanguageDataTypeManager>();
services.AddScoped<ILanguageKeywordManager, LanguageKeywordManager>();
services.AddScoped<ILanguageRegexManager, LanguageRegexManager>();
services.AddScoped<ILanguageVersionManager, LanguageVersionManager>();
services.AddScoped<IOperationManager, OperationManager>();
services.AddScoped<IProjectManager, ProjectManager>();
services.AddScoped<IProjectOperationManager, ProjectOperationManager>();
services.AddScoped<IProjectTypeManager, ProjectTypeManager>();
services.AddScoped<IProjectTypeKeywordManager, ProjectTypeKeywordManager>();
services.AddScoped<IProjectTypeRegexManager, ProjectTypeRegexManager>();
services.AddScoped<ISeedManager, SeedManager>();

var app = builder.Build();
// Scoped services cannot come from the root provider, so startup opens its own scope. Disposing
// that scope also disposes the context used for setup.
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the schema from the model only when the database does not exist yet,
    // and it applies no migrations to an existing one. It has to run before seeding so the tables
    // are there.
    scope.ServiceProvider.GetRequiredService<ExtensionManagerDbContext>().Database.EnsureCreated();
    // Seeding is awaited before app.Run, so no request is served until it finishes, and an
    // exception here stops startup.
    await scope.ServiceProvider.GetRequiredService<ISeedManager>().InitializeAsync();
}

// The Identity register and login endpoints are mapped on the app itself, outside the authorized
// group, so callers can sign in without already holding credentials.
app.MapIdentityApi<User>();
// RequireAuthorization on the group applies the default policy, an authenticated user, to every
// endpoint mapped on it or on its subgroups.
var api = app.MapGroup("/api").RequireAuthorization();

var operations = api.MapGroup("/operations");
// Complex model parameters bind from the JSON body, and the returned value is serialized as the
// response.
operations.MapPost("", (OperationAddModel model, IOperationManager manager) => manager.AddAsync(model));
operations.MapPut("", (OperationEditModel model, IOperationManager manager) => manager.EditAsync(model));
// Because of the int constraint, a non-numeric id matches no route and is answered with 404
// without reaching the manager.
operations.MapGet("{id:int}", (int id, IOperationManager manager) => manager.GetDetailAsync(id));
// AsParameters binds each FilterModel property separately, here from the query string, so paging
// values and Search arrive as query values.
operations.MapGet("", ([AsParameters] FilterModel model, IOperationManager manager) => manager.GetListAsync(model));
operations.MapDelete("{id:int}", (int id, IOperationManager manager) => manager.DeleteAsync(id));

var projectTypes = api.MapGroup("/project-types");
projectTypes.MapPost("", (ProjectTypeAddModel model, IProjectTypeManager manager) => manager.AddAsync(model));
projectTypes.MapPut("", (ProjectTypeEditModel model, IProjectTypeManager manager) => manager.EditAsync(model));
projectTypes.MapGet("{id:int}", (int id, IProjectTypeManager manager) => manager.GetDetailAsync(id));
projectTypes.MapGet("", ([AsParameters] FilterModel model, IProjectTypeManager manager) => manager.GetListAsync(model));
projectTypes.MapDelete("{id:int}", (int id, IProjectTypeManager manager) => manager.DeleteAsync(id));

var projects = api.MapGroup("/projects");
projects.MapPost("", (ProjectAddModel model, IProjectManager manager) => manager.AddAsync(model));
projects.MapPut("", (ProjectEditModel model, IProjectManager manager) => manager.EditAsync(model));
projects.MapGet("{id:int}", (int id, IProjectManager manager) => manager.GetDetailAsync(id));
projects.MapGet("{id:int}/edit", (int id, IProjectManager manager) => manager.GetForEdit(id));
projects.MapGet("", ([AsParameters] FilterModel model, IProjectManager manager) => manager.GetListAsync(model));
projects.MapGet("select-items/{frameworkId:int}",
    (int frameworkId, IProjectManager manager) => manager.GetSelectedItemsAsync(frameworkId));
projects.MapGet("platform-select-items", (IProjectManager manager) => manager.GetSelectedPlatformItemsAsync());
projects.MapPut("{id:int}/toggle-status", (int id, IProjectManager manager) => manager.ToggleStatus(id));
projects.MapDelete("{id:int}", (int id, IProjectManager manager) => manager.DeleteAsync(id));

api.MapPost("/project-operations",
    (ProjectOperationAddModel model, IProjectOperationManager manager) => manager.AddAsync(model));
api.MapPut("/project-operations/status",
    (UpdateOprationStatusModel model, IProjectOperationManager manager) => manager.UpdateOprationStatusAsync(model));

api.MapPost("/languages", (LanguageAddModel model, ILanguageManager manager) => manager.AddAsync(model));
api.MapPut("/languages", (LanguageEditModel model, ILanguageManager manager) => manager.EditAsync(model));
api.MapGet("/languages/{id:int}/configuration",
    (int id, IConfigurationManager manager) => manager.GetLanguageConfigurationAsync(id));
api.MapPost("/language-data-types",
    (LanguageDataTypeAddModel model, ILanguageDataTypeManager manager) => manager.AddAsync(model));
api.MapPut("/language-data-types",
    (LanguageDataTypeEditModel model, ILanguageDataTypeManager manager) => manager.EditAsync(model));
api.MapPost("/project-type-keywords",
    (ProjectTypeKeywordAddModel model, IProjectTypeKeywordManager manager) => manager.AddAsync(model));
api.MapPut("/project-type-keywords",
    (ProjectKeywordEditModel model, IProjectTypeKeywordManager manager) => manager.EditAsync(model));
api.MapPost("/project-type-regexes",
    (ProjectTypeRegexAddModel model, IProjectTypeRegexManager manager) => manager.AddAsync(model));
api.MapPut("/project-type-regexes",
    (ProjectTypeRegexEditModel model, IProjectTypeRegexManager manager) => manager.EditAsync(model));

// Keywords, patterns and versions are checked for duplicates before they are added or edited.
var keywords = api.MapGroup("/language-keywords");
// When a match exists, Results.Conflict answers 409 with no body. Otherwise the add runs and its
// result is returned with 200.
keywords.MapPost("", async (LanguageKeywordAddModel model, ILanguageKeywordManager manager) =>
    await manager.IsExistAsync(model.LanguageId, model.Keyword)
        ? Results.Conflict()
        : Results.Ok(await manager.AddAsync(model)));
// The edit check also receives model.Id. In the repository, the overloads that take an id skip the
// row with that id, so a record is not counted as its own duplicate.
keywords.MapPut("", async (LanguageKeywordEditModel model, ILanguageKeywordManager manager) =>
    await manager.IsExistAsync(model.Id, model.LanguageId, model.Keyword)
        ? Results.Conflict()
        : Results.Ok(await manager.EditAsync(model)));
keywords.MapGet("{id:int}", (int id, ILanguageKeywordManager manager) => manager.GetDetailAsync(id));
keywords.MapGet("",
    ([AsParameters] LanguageFilterModel model, ILanguageKeywordManager manager) => manager.GetListAsync(model));
keywords.MapGet("select-items/{languageId:int}",
    (int languageId, ILanguageKeywordManager manager) => manager.GetSelectListItemsAsync(languageId));
keywords.MapPut("{id:int}/toggle-status", (int id, ILanguageKeywordManager manager) => manager.ToggleStatusAsync(id));
keywords.MapDelete("{id:int}", (int id, ILanguageKeywordManager manager) => manager.DeleteAsync(id));

var regexes = api.MapGroup("/language-regexes");
regexes.MapPost("", async (LanguageRegexAddModel model, ILanguageRegexManager manager) =>
    await manager.IsExistAsync(model.LanguageId, model.Regex)
        ? Results.Conflict()
        : Results.Ok(await manager.AddAsync(model)));
regexes.MapPut("", async (LanguageRegexEditModel model, ILanguageRegexManager manager) =>
    await manager.IsExistAsync(model.Id, model.LanguageId, model.Regex)
        ? Results.Conflict()
        : Results.Ok(await manager.EditAsync(model)));
regexes.MapGet("{id:int}", (int id, ILanguageRegexManager manager) => manager.GetDetailAsync(id));
regexes.MapGet("",
    ([AsParameters] LanguageFilterModel model, ILanguageRegexManager manager) => manager.GetListAsync(model));
regexes.MapGet("select-items/{languageId:int}",
    (int languageId, ILanguageRegexManager manager) => manager.GetSelectListItemsAsync(languageId));
regexes.MapPut("{id:int}/toggle-status", (int id, ILanguageRegexManager manager) => manager.ToggleStatusAsync(id));
regexes.MapDelete("{id:int}", (int id, ILanguageRegexManager manager) => manager.DeleteAsync(id));

var versions = api.MapGroup("/language-versions");
// In LanguageVersionRepository a duplicate means the same language with equal Major, Minor and
// Patch. For example, adding 2.1.0 conflicts when 2.1.0 exists, but not when only 2.1.1 does.
versions.MapPost("", async (LanguageVersionAddModel model, ILanguageVersionManager manager) =>
    await manager.IsExistAsync(model.LanguageId, model.Major, model.Minor, model.Patch)
        ? Results.Conflict()
        : Results.Ok(await manager.AddAsync(model)));
versions.MapPut("", async (LanguageVersionEditModel model, ILanguageVersionManager manager) =>
    await manager.IsExistAsync(model.Id, model.LanguageId, model.Major, model.Minor, model.Patch)
        ? Results.Conflict()
        : Results.Ok(await manager.EditAsync(model)));
versions.MapGet("{id:int}", (int id, ILanguageVersionManager manager) => manager.GetDetailAsync(id));
versions.MapGet("",
    ([AsParameters] LanguageFilterModel model, ILanguageVersionManager manager) => manager.GetListAsync(model));
versions.MapGet("select-items/{languageId:int}",
    (int languageId, ILanguageVersionManager manager) => manager.GetSelectListItemsAsync(languageId));
versions.MapPut("{id:int}/toggle-status", (int id, ILanguageVersionManager manager) => manager.ToggleStatusAsync(id));
versions.MapDelete("{id:int}", (int id, ILanguageVersionManager manager) => manager.DeleteAsync(id));

// Starts the server and blocks until shutdown.
app.Run();
