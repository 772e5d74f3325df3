/*
 * Drives the catalogue endpoints end to end through a signed-in client: operations, project types,
 * projects, project operations, and the keywords and patterns of project types. Each test adds its
 * own rows over HTTP and edits them. It then checks the result through the API or straight in the
 * database via the factory's Query. All tests in the class share one factory and so one database,
 * so counts and single-item assertions rely on what seeding and the other tests here leave behind.
 */
using System.Net;
using System.Net.Http.Json;
using ExtensionManager.Dtos;
using ExtensionManager.Entities;

namespace ExtensionManager.Tests;

public class CatalogueTests : IClassFixture<ApiFactory>
{
    private readonly ApiFactory _factory;

    public CatalogueTests(ApiFactory factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task Operations_AddEditDetailListDelete()
    {
        var client = await _factory.SignInAsync();
        // The add endpoint answers with the new id, which the edit sends back with the changed
        // name.
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/operations", new { Key = "Lint", Name = "Lint" });
        await client.SendAsync<int>(HttpMethod.Put, "/api/operations", new { Id = id, Key = "Lint", Name = "Lint code" });

        Assert.Equal("Lint code", (await client.SendAsync<OperationDetailDto>(HttpMethod.Get, $"/api/operations/{id}")).Name);
        var list = await client.SendAsync<TableDto<OperationListDto>>(HttpMethod.Get,
            "/api/operations?search=Lint&pageNumber=1&pageSize=10");
        // The search term narrows the list to the one operation added here.
        Assert.Equal(id, Assert.Single(list.Items).Id);

        await client.SendAsync<int>(HttpMethod.Delete, $"/api/operations/{id}");
        // After delete the detail endpoint still answers with a success status, and its body reads
        // as null.
        Assert.Null(await client.SendAsync<OperationDetailDto>(HttpMethod.Get, $"/api/operations/{id}"));
    }

    [Fact]
    public async Task ProjectTypes_AddEditDetailListDelete_ListIsPagedInIdOrder()
    {
        var client = await _factory.SignInAsync();
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/project-types", new { Key = "React", Name = "React" });
        await client.SendAsync<int>(HttpMethod.Put, "/api/project-types", new { Id = id, Key = "ReactJs", Name = "React" });
        Assert.Equal("ReactJs", (await client.SendAsync<ProjectTypeDetailDto>(HttpMethod.Get, $"/api/project-types/{id}")).Key);

        var page = await client.SendAsync<TableDto<ProjectTypeListDto>>(HttpMethod.Get,
            "/api/project-types?pageNumber=2&pageSize=2");
        // Two project types exist before this test, three in all; page two of size two holds only
        // the third, the one just added, which shows the list is ordered by id.
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(id, Assert.Single(page.Items).Id);

        await client.SendAsync<int>(HttpMethod.Delete, $"/api/project-types/{id}");
        Assert.Null(await client.SendAsync<ProjectTypeDetailDto>(HttpMethod.Get, $"/api/project-types/{id}"));
    }

    [Fact]
    public async Task Projects_ByTypeKey_FullLifecycle_UnknownKeyAddsNothing()
    {
        var client = await _factory.SignInAsync();
        // PostAsJsonAsync rather than SendAsync, since SendAsync throws on a failed status; the
        // type key names no existing project type.
        var unknown = await client.PostAsJsonAsync("/api/projects", new { Key = "x", ProjectTypeKey = "Cobol", Name = "X" });
        Assert.False(unknown.IsSuccessStatusCode);
        Assert.Equal(0, _factory.Query(db => db.Projects.Count(x => x.Key == "x")));

        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/projects",
            new { Key = "shop", ProjectTypeKey = "DotNetCore", Name = "Shop", Language = "C#" });
        // The edit endpoint returns a form carrying the type key, which is changed and sent back
        // whole as the update body.
        var form = await client.SendAsync<ProjectDetailDto>(HttpMethod.Get, $"/api/projects/{id}/edit");
        Assert.Equal("DotNetCore", form.ProjectTypeKey);

        form.ProjectTypeKey = "Angular";
        form.Name = "Shop front";
        await client.SendAsync<int>(HttpMethod.Put, "/api/projects", form);
        var detail = await client.SendAsync<ProjectDetailDto>(HttpMethod.Get, $"/api/projects/{id}");
        Assert.Equal(("Angular", "Shop front"), (detail.ProjectTypeKey, detail.Name));
        Assert.Single((await client.SendAsync<TableDto<ProjectListDto>>(HttpMethod.Get,
            "/api/projects?search=front&pageNumber=1&pageSize=10")).Items);
        // Select items for a project type pair the project id as Value with its name as Text.
        Assert.Contains(await client.SendAsync<List<SelectListItemDto>>(HttpMethod.Get,
            $"/api/projects/select-items/{detail.ProjectTypeId}"), x => x.Value == id && x.Text == "Shop front");
        // Writes through Query too: the platform is added and saved inside the scope, and only
        // this test adds platforms, so the list holds it alone.
        _factory.Query(db => db.Platforms.Add(new Platform { Name = "Linux" }).Context.SaveChanges());
        Assert.Equal("Linux", Assert.Single(await client.SendAsync<List<SelectListItemDto>>(HttpMethod.Get,
            "/api/projects/platform-select-items")).Text);

        // Toggling answers with the new state: false after deactivating, true after reactivating,
        // and false for an id that does not exist rather than an error.
        Assert.False(await client.SendAsync<bool>(HttpMethod.Put, $"/api/projects/{id}/toggle-status"));
        Assert.True(await client.SendAsync<bool>(HttpMethod.Put, $"/api/projects/{id}/toggle-status"));
        Assert.False(await client.SendAsync<bool>(HttpMethod.Put, "/api/projects/999/toggle-status"));

        await client.SendAsync<int>(HttpMethod.Delete, $"/api/projects/{id}");
        Assert.False(_factory.Query(db => db.Projects.Any(x => x.Id == id)));
    }

    [Fact]
    public async Task ProjectOperations_AddedForDotNetCoreProject_StatusUpdated_RefusedWhereTypeLacksIt()
    {
        var client = await _factory.SignInAsync();
        // DotNetCore is the seeded type linked to the Crud operation, so the operation is accepted
        // for this project.
        var projectId = await client.SendAsync<int>(HttpMethod.Post, "/api/projects",
            new { Key = "api", ProjectTypeKey = "DotNetCore", Name = "Api" });
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/project-operations", new
        {
            ProjectId = projectId, OperationKey = "Crud", OperationMessage = "queued",
            ProjectOperationDetails = new[] { new { Key = "Entity", Value = "Order" } }
        });
        // Status is sent as a raw number; the update answers true once applied.
        Assert.True(await client.SendAsync<bool>(HttpMethod.Put, "/api/project-operations/status",
            new { Id = id, OperationStatus = 2, OperationMessage = "done" }));

        var saved = _factory.Query(db => db.ProjectOperations.Single(x => x.Id == id));
        Assert.Equal((2, "done", "Order"), (saved.OperationStatus, saved.OperationMessage, saved.ProjectOperationDetails.Single().Value));

        var angularId = await client.SendAsync<int>(HttpMethod.Post, "/api/projects",
            new { Key = "web", ProjectTypeKey = "Angular", Name = "Web" });
        // Angular has no link to Crud, so the add fails with a server error and stores nothing;
        // the operation added above stays the only one.
        var refused = await client.PostAsJsonAsync("/api/project-operations", new { ProjectId = angularId, OperationKey = "Crud" });
        Assert.Equal(HttpStatusCode.InternalServerError, refused.StatusCode);
        Assert.Equal(1, _factory.Query(db => db.ProjectOperations.Count()));
    }

    [Fact]
    public async Task ProjectTypeKeywordsAndPatterns_AddEdit_EditIsStored()
    {
        var client = await _factory.SignInAsync();
        // These rows hang off project type id 1, which the seeding provides.
        var keywordId = await client.SendAsync<int>(HttpMethod.Post, "/api/project-type-keywords",
            new { ProjectTypeId = 1, Key = "entry", Value = "Program.cs" });
        await client.SendAsync<int>(HttpMethod.Put, "/api/project-type-keywords",
            new { Id = keywordId, ProjectTypeId = 1, Key = "entry", Value = "Startup.cs" });
        var regexId = await client.SendAsync<int>(HttpMethod.Post, "/api/project-type-regexes",
            new { ProjectTypeId = 1, Key = "controller", Regex = "Controller$" });
        await client.SendAsync<int>(HttpMethod.Put, "/api/project-type-regexes",
            new { Id = regexId, ProjectTypeId = 1, Key = "controller", Regex = "^.*Controller$" });

        // Read back from the database, since the edits answer only with an id.
        Assert.Equal("Startup.cs", _factory.Query(db => db.ProjectTypeKeywords.Single(x => x.Id == keywordId).Value));
        Assert.Equal("^.*Controller$", _factory.Query(db => db.ProjectTypeRegexes.Single(x => x.Id == regexId).Regex));
    }
}
