/*
 * Checks the cache service resolved from the shared host and one built directly. Values outlive
 * the scope that stored them, a missing key or a stored null reads as the type's default, and
 * entries expire a fixed number of minutes after being set.
 */
using System;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Internal;
using Microsoft.Extensions.Options;
using Valvidor.Notificaciones.Domain.Configuracion;
using Valvidor.Notificaciones.Infraestructure.Cache.Memory;
using Valvidor.Notificaciones.UsesCases.Servicios;
using Xunit;

namespace Valvidor.Notificaciones.Tests;

[Collection("Servicio")]
public class MemoryCacheServiceTests
{
    private readonly ServicioFixture _fixture;

    public MemoryCacheServiceTests(ServicioFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public void UnValorGuardadoEnUnScopeSeLeeEnOtroHastaQuitarlo()
    {
        using (var scope = _fixture.Host.Services.CreateScope())
        {
            // The first scope is disposed before reading, so a hit in the second scope shows the
            // stored value is not tied to a scope.
            scope.ServiceProvider.GetRequiredService<ICacheService>().SetMemoryValue("plantilla", "hola");
        }
        using (var scope = _fixture.Host.Services.CreateScope())
        {
            var cache = scope.ServiceProvider.GetRequiredService<ICacheService>();
            Assert.Equal("hola", cache.GetMemoryValue<string>("plantilla"));
            cache.RemoveMemoryValue("plantilla");
            Assert.Null(cache.GetMemoryValue<string>("plantilla"));
        }
    }

    [Fact]
    public void UnaClaveQueFaltaYUnNuloGuardadoDanDefault()
    {
        using var scope = _fixture.Host.Services.CreateScope();
        var cache = scope.ServiceProvider.GetRequiredService<ICacheService>();
        cache.SetMemoryValue<int?>("nulo", null);
        Assert.Null(cache.GetMemoryValue<int?>("nulo"));
        // A key that was never set reads as default(int), which is 0, instead of throwing.
        Assert.Equal(0, cache.GetMemoryValue<int>("falta"));
    }

    [Fact]
    public void LaEntradaExpiraLosMinutosConfiguradosDespuesDeGuardarla()
    {
        // A settable clock lets the test move time without waiting; MemoryCache reads it when it
        // checks expiry on access.
        var reloj = new Reloj { UtcNow = DateTimeOffset.UtcNow };
        var memoria = new MemoryCache(new MemoryCacheOptions { Clock = reloj });
        var cache = new MemoryCacheService(memoria, Options.Create(new CacheConfiguracion { MinutosExpiracionCache = 10 }));

        cache.SetMemoryValue("clave", "valor");
        reloj.UtcNow += TimeSpan.FromMinutes(9);
        Assert.Equal("valor", cache.GetMemoryValue<string>("clave"));
        // The entry is set at t and read at t+9, which still hits; at t+10 it is gone despite that
        // read. So expiry counts from the set and is not sliding, which would have moved it to
        // t+19.
        reloj.UtcNow += TimeSpan.FromMinutes(1);
        Assert.Null(cache.GetMemoryValue<string>("clave"));
    }

    private class Reloj : ISystemClock
    {
        public DateTimeOffset UtcNow { get; set; }
    }
}
