/*
 * Holds the cache entry lifetime in minutes, bound from configuration.
 */
namespace Valvidor.Notificaciones.Domain.Configuracion;

public class CacheConfiguracion
{
    public int MinutosExpiracionCache { get; set; }
}
