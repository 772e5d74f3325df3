using System.Net.Http.Json;

namespace ExtensionManager.Tests;

public static class HttpClientExtensions
{
    /// <summary>
    /// Sends the body and reads back the id (or flag) the endpoint answers with.
    /// </summary>
    public static async Task<T> SendAsync<T>(this HttpClient client, HttpMethod method, string url, object body = null)
    {
        var response = await client.SendAsync(new HttpRequestMessage(method, url)
        {
            Content = body == null ? null : JsonContent.Create(body)
        });
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>();
    }
}
