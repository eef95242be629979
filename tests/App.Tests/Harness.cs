using System.Net;
using System.Net.Sockets;
using Device;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests;

/// <summary>The server replacement on a free loopback port; the app finds it through API_SERVER.</summary>
public sealed class ServerFixture : IDisposable
{
    readonly WebApplication server;

    public ServerFixture()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = Server.ReplacementServer.Start(url);
        Environment.SetEnvironmentVariable("API_SERVER", url);
    }

    public void Dispose() => server.StopAsync().Wait();
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<ServerFixture> { }

[Collection("app")]
public abstract class AppTest
{
    /// <summary>A phone with its own empty data folder.</summary>
    protected static Phone NewPhone() => new(Directory.CreateTempSubdirectory("phone").FullName);

    /// <summary>Behind activation: the login screen, a member code and password, the login button.</summary>
    protected static string Login(Phone p, string code, string password)
    {
        p.Do("start LoginMainPage");
        p.Do("type usernameEdit " + code);
        p.Do("type passowrdEdit " + password);
        return p.Do("tap LoginBtn");
    }
}
