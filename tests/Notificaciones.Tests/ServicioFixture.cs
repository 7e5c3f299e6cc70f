using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using MongoServer;
using Xunit;

namespace Valvidor.Notificaciones.Tests;

/// <summary>
/// Starts the MongoDB stand-in on a free loopback port and the host as Program builds it, once
/// for all tests: AddMongoContext and the shared MongoContext allow one host a process.
/// </summary>
public class ServicioFixture : IAsyncLifetime
{
    private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

    public IHost Host { get; private set; }

    public async Task InitializeAsync()
    {
        _listener.Start();
        _ = new ServidorMongo().EscucharAsync(_listener);
        var puerto = ((IPEndPoint)_listener.LocalEndpoint).Port;
        Host = Program.CrearHost(new[] { $"--ConnectionStrings:MongoConnectionString=mongodb://127.0.0.1:{puerto}" });
        await Host.StartAsync();
    }

    public async Task DisposeAsync()
    {
        await Host.StopAsync();
        Host.Dispose();
        _listener.Stop();
    }
}
