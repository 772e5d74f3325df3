/*
 * Drives the language endpoints end to end: languages with their configuration, data types,
 * keywords, patterns and versions. Each test adds its own language through AddLanguageAsync and
 * hangs its rows off it, so tests sharing the class's one database do not meet each other's rows
 * in per-language lists. Besides add, edit, detail, list and select items, the tests pin down
 * which duplicates the API refuses with 409 Conflict and which it lets through.
 */
using System.Net;
using System.Net.Http.Json;
using ExtensionManager.Dtos;

namespace ExtensionManager.Tests;

public class LanguageTests : IClassFixture<ApiFactory>
{
    private readonly ApiFactory _factory;

    public LanguageTests(ApiFactory factory)
    {
        _factory = factory;
    }

    /// <summary>
    /// Signs in afresh on each call and returns the client with the new language id; the name
    /// serves as both symbol and name.
    /// </summary>
    private async Task<(HttpClient Client, int LanguageId)> AddLanguageAsync(string name)
    {
        var client = await _factory.SignInAsync();
        return (client, await client.SendAsync<int>(HttpMethod.Post, "/api/languages", new { Symbol = name, Name = name }));
    }

    [Fact]
    public async Task Languages_AddEdit_EditSeenInConfiguration()
    {
        var (client, id) = await AddLanguageAsync("Java");
        await client.SendAsync<int>(HttpMethod.Put, "/api/languages", new { Id = id, Symbol = "java", Name = "Java SE" });

        // The configuration endpoint reflects the edited name, not the one given on add.
        var configuration = await client.SendAsync<LanguageConfigurationDto>(HttpMethod.Get, $"/api/languages/{id}/configuration");
        Assert.Equal((id, "Java SE"), (configuration.Id, configuration.Name));
    }

    [Fact]
    public async Task LanguageDataTypes_AddEdit_EditIsStored()
    {
        var (client, languageId) = await AddLanguageAsync("Go");
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/language-data-types",
            new { LanguageId = languageId, Type = "int", WidthInBits = 32 });
        await client.SendAsync<int>(HttpMethod.Put, "/api/language-data-types",
            new { Id = id, LanguageId = languageId, Type = "int", WidthInBits = 64 });

        // The data type edit answers only with an id, so the new width is read from the database.
        Assert.Equal(64, _factory.Query(db => db.LanguageDataTypes.Single(x => x.Id == id).WidthInBits));
    }

    [Fact]
    public async Task Keywords_DuplicatesRefused_DetailListSelectItemsToggleDelete()
    {
        var (client, languageId) = await AddLanguageAsync("C#");
        var (_, otherLanguageId) = await AddLanguageAsync("F#");
        var classId = await client.SendAsync<int>(HttpMethod.Post, "/api/language-keywords", new { LanguageId = languageId, Keyword = "class" });
        var voidId = await client.SendAsync<int>(HttpMethod.Post, "/api/language-keywords", new { LanguageId = languageId, Keyword = "void" });
        // The same keyword in another language is accepted: uniqueness holds per language.
        await client.SendAsync<int>(HttpMethod.Post, "/api/language-keywords", new { LanguageId = otherLanguageId, Keyword = "class" });

        var duplicate = await client.PostAsJsonAsync("/api/language-keywords", new { LanguageId = languageId, Keyword = "class" });
        Assert.Equal(HttpStatusCode.Conflict, duplicate.StatusCode);
        // Renaming a different keyword to a taken one is refused as well.
        var renameToTaken = await client.PutAsJsonAsync("/api/language-keywords", new { Id = voidId, LanguageId = languageId, Keyword = "class" });
        Assert.Equal(HttpStatusCode.Conflict, renameToTaken.StatusCode);
        // Saving a keyword with its own unchanged text succeeds, so the duplicate check leaves out
        // the record being edited.
        await client.SendAsync<int>(HttpMethod.Put, "/api/language-keywords", new { Id = classId, LanguageId = languageId, Keyword = "class" });

        Assert.Equal("void", (await client.SendAsync<LanguageKeywordDetailDto>(HttpMethod.Get, $"/api/language-keywords/{voidId}")).Keyword);
        // Search cl within this language matches class only; void and the other language's class
        // are left out.
        var list = await client.SendAsync<TableDto<LanguageKeywordListDto>>(HttpMethod.Get,
            $"/api/language-keywords?languageId={languageId}&search=cl&pageNumber=1&pageSize=10");
        Assert.Equal(classId, Assert.Single(list.Items).Id);

        // The toggle answers false for the now inactive keyword, and select items then list void
        // alone.
        Assert.False(await client.SendAsync<bool>(HttpMethod.Put, $"/api/language-keywords/{classId}/toggle-status"));
        var items = await client.SendAsync<List<SelectListItemDto>>(HttpMethod.Get, $"/api/language-keywords/select-items/{languageId}");
        Assert.Equal("void", Assert.Single(items).Text);

        await client.SendAsync<int>(HttpMethod.Delete, $"/api/language-keywords/{voidId}");
        // The deleted keyword's detail reads as null.
        Assert.Null(await client.SendAsync<LanguageKeywordDetailDto>(HttpMethod.Get, $"/api/language-keywords/{voidId}"));
    }

    [Fact]
    public async Task Patterns_DuplicateRefused_AddEditDetailListSelectItemsToggleDelete()
    {
        var (client, languageId) = await AddLanguageAsync("Python");
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/language-regexes",
            new { LanguageId = languageId, Key = "def", Regex = "def \\w+" });
        // A different key with the same pattern text is refused, so uniqueness is on the pattern
        // within a language.
        var duplicate = await client.PostAsJsonAsync("/api/language-regexes", new { LanguageId = languageId, Key = "fn", Regex = "def \\w+" });
        Assert.Equal(HttpStatusCode.Conflict, duplicate.StatusCode);

        await client.SendAsync<int>(HttpMethod.Put, "/api/language-regexes",
            new { Id = id, LanguageId = languageId, Key = "function", Regex = "def \\w+\\(" });
        Assert.Equal("def \\w+\\(", (await client.SendAsync<LanguageRegexDetailDto>(HttpMethod.Get, $"/api/language-regexes/{id}")).Regex);
        var list = await client.SendAsync<TableDto<LanguageRegexListDto>>(HttpMethod.Get,
            $"/api/language-regexes?languageId={languageId}&search=func&pageNumber=1&pageSize=10");
        // The search matches the new key, function, which the pattern text does not contain.
        Assert.Equal(id, Assert.Single(list.Items).Id);
        // Select item text is the pattern's key.
        Assert.Equal("function", Assert.Single(await client.SendAsync<List<SelectListItemDto>>(HttpMethod.Get,
            $"/api/language-regexes/select-items/{languageId}")).Text);

        Assert.False(await client.SendAsync<bool>(HttpMethod.Put, $"/api/language-regexes/{id}/toggle-status"));
        await client.SendAsync<int>(HttpMethod.Delete, $"/api/language-regexes/{id}");
        Assert.Null(await client.SendAsync<LanguageRegexDetailDto>(HttpMethod.Get, $"/api/language-regexes/{id}"));
    }

    [Fact]
    public async Task Versions_SameTripleRefused_OtherPatchAllowed_DetailListSelectItemsToggleDelete()
    {
        var (client, languageId) = await AddLanguageAsync("Ruby");
        var id = await client.SendAsync<int>(HttpMethod.Post, "/api/language-versions",
            new { LanguageId = languageId, Major = 3, Minor = 1, Patch = 0 });
        // The same major, minor and patch for the same language is refused.
        var duplicate = await client.PostAsJsonAsync("/api/language-versions", new { LanguageId = languageId, Major = 3, Minor = 1, Patch = 0 });
        Assert.Equal(HttpStatusCode.Conflict, duplicate.StatusCode);
        var patchId = await client.SendAsync<int>(HttpMethod.Post, "/api/language-versions",
            new { LanguageId = languageId, Major = 3, Minor = 1, Patch = 1 });

        // Editing the second version onto the taken triple is refused too, while moving it to
        // 3.2.0 below succeeds.
        var editToTaken = await client.PutAsJsonAsync("/api/language-versions", new { Id = patchId, LanguageId = languageId, Major = 3, Minor = 1, Patch = 0 });
        Assert.Equal(HttpStatusCode.Conflict, editToTaken.StatusCode);
        await client.SendAsync<int>(HttpMethod.Put, "/api/language-versions", new { Id = patchId, LanguageId = languageId, Major = 3, Minor = 2, Patch = 0 });

        Assert.Equal(2, (await client.SendAsync<LanguageVersionDetailDto>(HttpMethod.Get, $"/api/language-versions/{patchId}")).Minor);
        // Both versions remain, 3.1.0 and 3.2.0, so the list counts two.
        Assert.Equal(2, (await client.SendAsync<TableDto<LanguageVersionListDto>>(HttpMethod.Get,
            $"/api/language-versions?languageId={languageId}&pageNumber=1&pageSize=10")).TotalCount);
        // Select item text joins major, minor and patch with dots, here ordered 3.1.0 then 3.2.0.
        Assert.Equal(new[] { "3.1.0", "3.2.0" }, (await client.SendAsync<List<SelectListItemDto>>(HttpMethod.Get,
            $"/api/language-versions/select-items/{languageId}")).Select(x => x.Text));

        // Toggling the first version answers false, now inactive, before it is deleted.
        Assert.False(await client.SendAsync<bool>(HttpMethod.Put, $"/api/language-versions/{id}/toggle-status"));
        await client.SendAsync<int>(HttpMethod.Delete, $"/api/language-versions/{id}");
        Assert.Null(await client.SendAsync<LanguageVersionDetailDto>(HttpMethod.Get, $"/api/language-versions/{id}"));
    }
}
