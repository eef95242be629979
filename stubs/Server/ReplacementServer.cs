// Stands in for the app's backend web API host: maps every area's routes over one fresh copy of seed.json.
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Server;

public static class ReplacementServer
{
    public static WebApplication Start(string url)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(url);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
        var app = builder.Build();
        var db = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
        Login.Map(app, db);
        Portal.Map(app, db);
        Wallet.Map(app, db);
        Pos.Map(app, db);
        Notifications.Map(app, db);
        Registration.Map(app, db);
        app.Start();
        return app;
    }

    // The app's hosts put different service folders before "api" (agent_ws, aldevo_ws, wallet_ws, ws, none): any is answered.
    internal static void Get(this WebApplication app, string path, Func<HttpRequest, object> handler) =>
        Both(path, p => app.MapGet(p, (HttpRequest r) => Reply(handler(r))));

    internal static void Post<T>(this WebApplication app, string path, Func<HttpRequest, T, object> handler) =>
        Both(path, p => app.MapPost(p, async (HttpRequest r) => Reply(handler(r, await Body<T>(r)))));

    static void Both(string path, Action<string> map)
    {
        map("/api/" + path);
        map("/{service}/api/" + path);
    }

    static IResult Reply(object o) => o is IResult r ? r : Results.Json(o);

    static readonly JsonSerializerOptions BodyOptions = new() { PropertyNameCaseInsensitive = true, NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString };

    static async Task<T> Body<T>(HttpRequest r)
    {
        try { return await JsonSerializer.DeserializeAsync<T>(r.Body, BodyOptions); }
        catch (JsonException) { return default; }
    }

    internal static string Q(this HttpRequest r, string name) => r.Query[name].ToString();
}
