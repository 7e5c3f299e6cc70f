/*
 * Registers the memory-cache wrapper as the cache service, with a new instance created for each
 * dependency-injection scope.
 */
using Microsoft.Extensions.DependencyInjection;
using Valvidor.Notificaciones.Infraestructure.Cache.Memory;
using Valvidor.Notificaciones.UsesCases.Servicios;

namespace Valvidor.Notificaciones.Infraestructure.Cache;

public static class ServiceCollectionExtensions
{
    public static void AddCacheServices(this IServiceCollection services)
    {
        services.AddScoped<ICacheService, MemoryCacheService>();
    }
}
