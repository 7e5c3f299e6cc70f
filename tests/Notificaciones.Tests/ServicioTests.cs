/*
 * Checks the fixture's shared host: the index setup hosted service is registered exactly once, the
 * host has started, and the Mongo connection check succeeds against the configured server.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Valvidor.Notificaciones.Domain.Configuracion;
using Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;
using Xunit;

namespace Valvidor.Notificaciones.Tests;

[Collection("Servicio")]
public class ServicioTests
{
    private readonly ServicioFixture _fixture;

    public ServicioTests(ServicioFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public void ElHostArrancaConElServicioDeIndices()
    {
        var servicios = _fixture.Host.Services;
        Assert.Single(servicios.GetServices<IHostedService>().OfType<ConfigureMongoDbIndexesService>());
        // ApplicationStarted is cancelled only once the host has finished starting, so this shows
        // the fixture started the host and did not just build it.
        Assert.True(servicios.GetRequiredService<IHostApplicationLifetime>().ApplicationStarted.IsCancellationRequested);
    }

    [Fact]
    public async Task CheckMongoEsVerdaderoContraElServidor()
    {
        var options = _fixture.Host.Services.GetRequiredService<IOptions<ConnectionStringsConfiguracion>>();
        Assert.True(await MongoContext.GetMongoDatabase(options).CheckMongo());
    }
}
