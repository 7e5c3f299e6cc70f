/*
 * Runs as a hosted service that asks the shared Mongo context to create indexes at host startup.
 * Stopping does nothing.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Valvidor.Notificaciones.Domain.Configuracion;

namespace Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;

public class ConfigureMongoDbIndexesService : IHostedService
{
    private readonly IMongoContext _mongoContext;

    public ConfigureMongoDbIndexesService(IOptions<ConnectionStringsConfiguracion> options)
    {
        // Uses the process-wide singleton, so it shares the client the repositories use.
        _mongoContext = MongoContext.GetMongoDatabase(options);
    }
    public async Task StartAsync(CancellationToken cancellationToken)
    {
        await _mongoContext.CreateIndexes();
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }
}
