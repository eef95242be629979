using System.Net;
using System.Net.Sockets;
using System.Text;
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

    /// <summary>The commands run while API_SERVER is a host that answers each request with the raw HTTP reply, or
    /// never answers (null); within a minute, else the app hung. The host is then gone and the app idle again.</summary>
    protected static string WithHost(Phone p, string reply, params string[] commands)
    {
        var shared = Environment.GetEnvironmentVariable("API_SERVER");
        var host = new TcpListener(IPAddress.Loopback, 0);
        host.Start();
        var held = new List<TcpClient>();
        var stop = new CancellationTokenSource();
        Task.Run(async () =>
        {
            while (!stop.IsCancellationRequested)
            {
                var c = await host.AcceptTcpClientAsync(stop.Token);
                lock (held) held.Add(c);
                if (reply == null) continue;
                await c.GetStream().ReadAsync(new byte[65536], stop.Token);
                await c.GetStream().WriteAsync(Encoding.UTF8.GetBytes(reply), stop.Token);
                c.Close();
            }
        });
        Environment.SetEnvironmentVariable("API_SERVER", "http://127.0.0.1:" + ((IPEndPoint)host.LocalEndpoint).Port);
        var run = Task.Run(() => string.Concat(commands.Select(p.Do)));
        var done = run.Wait(60000);
        Environment.SetEnvironmentVariable("API_SERVER", shared);
        stop.Cancel();
        host.Stop();
        lock (held) held.ForEach(c => c.Close());
        Assert.True(done, "the app did not come back within a minute");
        return run.Result + p.Do("screen");
    }

    /// <summary>A raw HTTP reply: the status, then the body (JSON when it starts with '{', else a web page).</summary>
    protected static string Reply(string status, string body) =>
        "HTTP/1.1 " + status + "\r\nContent-Type: " + (body.StartsWith("{") ? "application/json" : "text/html")
        + "\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body;

    /// <summary>An answer of 200 whose body is a web page, not JSON.</summary>
    protected static readonly string Page = Reply("200 OK", "<html></html>");
}
