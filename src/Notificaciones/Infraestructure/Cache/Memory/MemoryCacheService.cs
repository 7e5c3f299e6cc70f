/*
 * Wraps an in-memory cache for generic get, set and remove by string key. Every entry it stores
 * expires a fixed number of minutes after it is written, and that number is read from
 * configuration once, when the service is built.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using System;
using Valvidor.Notificaciones.Domain.Configuracion;
using Valvidor.Notificaciones.UsesCases.Servicios;

namespace Valvidor.Notificaciones.Infraestructure.Cache.Memory;

public class MemoryCacheService : ICacheService
{
    private readonly IMemoryCache _memoryCache;
    private readonly int _minutesToExpireCache;
    public MemoryCacheService(IMemoryCache memoryCache, IOptions<CacheConfiguracion> options)
    {
        _memoryCache = memoryCache;
        _minutesToExpireCache = options.Value.MinutosExpiracionCache;
    }

    public T GetMemoryValue<T>(string key)
    {
        // A missing key and a cached null both return default(T), so callers cannot tell them
        // apart.
        if (_memoryCache.TryGetValue(key, out T value) && value != null)
        {
            return value;
        }
        return default(T);
    }

    public void SetMemoryValue<T>(string key, T value)
    {
        _memoryCache.CreateEntry(key);
        var cacheEntryOptions = new MemoryCacheEntryOptions
        {
            AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(_minutesToExpireCache),
            Priority = CacheItemPriority.Low
        };
        // Absolute expiry counts from the write, not the last read. With 10 configured minutes, an
        // entry set at 12:00 is gone at 12:10 however often it is read. Low priority makes it
        // among the first entries dropped when the cache compacts.
        _memoryCache.Set(key, value, cacheEntryOptions);
    }

    public void RemoveMemoryValue(string key)
    {
        _memoryCache.Remove(key);
    }
}
