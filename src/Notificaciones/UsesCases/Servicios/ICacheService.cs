/*
 * Declares typed get, set and remove of in-process cache values by string key.
 */
namespace Valvidor.Notificaciones.UsesCases.Servicios;

public interface ICacheService
{
    T GetMemoryValue<T>(string key);
    void SetMemoryValue<T>(string key, T value);
    void RemoveMemoryValue(string key);
}
