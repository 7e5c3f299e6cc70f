/*
 * Wires the Mongo layer into the container: global BSON mappings, the startup index service and
 * the template repository.
 */
using Microsoft.Extensions.DependencyInjection;
using Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;
using Valvidor.Notificaciones.Infraestructure.DataBase.Mongo.Repositorio;
using Valvidor.Notificaciones.UsesCases.Repositorio;

namespace Valvidor.Notificaciones.Infraestructure.DataBase;

public static class ServiceCollectionExtensions
{
    public static void AddMongoContext(this IServiceCollection services)
    {
        // The maps are registered while services are being added, before the host starts, so the
        // hosted service and the repositories find them in place.
        ClassMapConfiguration.RegisterMaps();
        services.AddHostedService<ConfigureMongoDbIndexesService>();
        services.AddScoped<ITemplateConfiguracionRepository, TemplateConfiguracionRepository>();
    }
}
