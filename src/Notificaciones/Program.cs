/*
 * Builds and runs a generic host that binds the cache and Mongo connection options from
 * configuration and registers the in-memory cache, the cache services and the Mongo context. Main
 * blocks in Run until the host shuts down. CrearHost returns the built host without starting it,
 * so callers such as tests can start it themselves.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Valvidor.Notificaciones.Domain.Configuracion;
using Valvidor.Notificaciones.Infraestructure.Cache;
using Valvidor.Notificaciones.Infraestructure.DataBase;

namespace Valvidor.Notificaciones;

public static class Program
{
    public static void Main(string[] args)
    {
        CrearHost(args).Run();
    }

    /// <summary>
    /// AddMongoContext registers BSON serializers globally, so this may run once in a process.
    /// </summary>
    public static IHost CrearHost(string[] args)
    {
        var builder = Host.CreateApplicationBuilder(args);
        builder.Services.Configure<CacheConfiguracion>(builder.Configuration.GetSection("CacheConfiguracion"));
        builder.Services.Configure<ConnectionStringsConfiguracion>(builder.Configuration.GetSection("ConnectionStrings"));
        builder.Services.AddMemoryCache();
        builder.Services.AddCacheServices();
        builder.Services.AddMongoContext();
        return builder.Build();
    }
}
