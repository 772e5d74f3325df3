/*
 * Checks the host at start-up: what seeding leaves in the database, and that the seeded account's
 * password comes from configuration. It also checks that the API refuses calls without a bearer
 * token and stamps the signed-in user on the rows it writes.
 */
using System.Net;
using System.Net.Http.Json;
using ExtensionManager.Entities;
using ExtensionManager.Infrastructure.Managers;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace ExtensionManager.Tests;

public class HostTests : IClassFixture<ApiFactory>
{
    private readonly ApiFactory _factory;

    public HostTests(ApiFactory factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task Start_SeedsTypesOperationAndLink_AndSeedingAgainAddsNone()
    {
        // The host has already seeded on start; running the seeder a second time must add nothing,
        // which the counts of one below confirm.
        using (var scope = _factory.Services.CreateScope())
            await scope.ServiceProvider.GetRequiredService<ISeedManager>().InitializeAsync();

        var counts = _factory.Query(db => new[]
        {
            db.ProjectTypes.Count(x => x.Key == "DotNetCore"),
            db.ProjectTypes.Count(x => x.Key == "Angular"),
            db.Operations.Count(x => x.Key == "Crud"),
            db.ProjectTypeOperations.Count(),
            db.Users.Count(),
            db.UserRoles.Count()
        });
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, counts);
        // Every CreatedBy on project types and operations, reduced to distinct values, must be the
        // id of the one user.
        var stamps = _factory.Query(db => db.ProjectTypes.Select(x => x.CreatedBy)
            .Concat(db.Operations.Select(x => x.CreatedBy)).Distinct().ToList());
        Assert.Equal(new[] { _factory.Query(db => db.Users.Single().Id) }, stamps);
    }

    [Fact]
    public async Task Start_GivesTheSeededAccountThePasswordOfTheSetting()
    {
        // Its own factory, so a fresh database is seeded by a host started with the overriding
        // setting; disposing it removes that file.
        using var factory = new ApiFactory();
        var client = factory.WithWebHostBuilder(builder => builder.UseSetting("Seed:DefaultPassword", "Deployed@456"))
            .CreateClient();
        var response = await client.PostAsJsonAsync("/login",
            new { Email = "jordan.smith@devteam.example", Password = "Deployed@456" });
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
    }

    [Fact]
    public async Task Api_WithoutToken_IsRefused_WithToken_StampsTheSignedInUser()
    {
        var anonymous = _factory.CreateClient();
        var refused = await anonymous.PostAsJsonAsync("/api/operations", new { Key = "Build", Name = "Build" });
        // Without a token the request is refused before anything is stored.
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
        Assert.Equal(0, _factory.Query(db => db.Operations.Count(x => x.Key == "Build")));

        var client = await _factory.SignInAsync();
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/operations", new { Key = "Build", Name = "Build" });
        await client.SendAsync<int>(HttpMethod.Put, "/api/operations", new { Id = id, Key = "Build", Name = "Build all" });

        var operation = _factory.Query(db => db.Operations.Single(x => x.Id == id));
        var userId = _factory.Query(db => db.Users.Single().Id);
        // Both the add and the edit stamp the signed-in user, and the row stays active.
        Assert.Equal((userId, userId, (int)RecordStatus.Active), (operation.CreatedBy, operation.UpdatedBy, operation.RecordStatus));
    }
}
