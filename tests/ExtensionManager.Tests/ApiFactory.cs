/*
 * Starts the real program in memory against a SQLite file unique to each factory instance. It can
 * sign a client in with a bearer token and lets tests read or write the database directly.
 * Disposing the factory removes the file.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using ExtensionManager.DataLayer;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace ExtensionManager.Tests;

/// <summary>
/// The web host as the program starts it, on a temporary SQLite file of its own.
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new GUID per instance, so two factories do not share a database file.
    /// </summary>
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"extension-manager-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={_databasePath}");
    }

    /// <summary>
    /// A client signed in as the seeded account through POST /login.
    /// </summary>
    public async Task<HttpClient> SignInAsync()
    {
        var client = CreateClient();
        var response = await client.PostAsJsonAsync("/login",
            new { Email = "jordan.smith@devteam.example", Password = "Placeholder@123" });
        var body = await response.Content.ReadFromJsonAsync<JsonElement>();
        // The login status is not checked; only the accessToken property of the answer's body is
        // read and set as the bearer header.
        client.DefaultRequestHeaders.Authorization =
            new AuthenticationHeaderValue("Bearer", body.GetProperty("accessToken").GetString());
        return client;
    }

    public T Query<T>(Func<ExtensionManagerDbContext, T> query)
    {
        // A fresh scope gives a fresh context that is disposed on return, so the query must
        // materialise its result inside the lambda.
        using var scope = Services.CreateScope();
        return query(scope.ServiceProvider.GetRequiredService<ExtensionManagerDbContext>());
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Pooled connections can keep the file open; clearing them first lets the delete go
        // through.
        SqliteConnection.ClearAllPools();
        File.Delete(_databasePath);
    }
}
