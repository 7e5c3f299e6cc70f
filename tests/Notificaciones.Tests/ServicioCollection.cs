/*
 * Defines the xUnit collection Servicio, so its test classes share one ServicioFixture and run one
 * after another.
 */
using Xunit;

namespace Valvidor.Notificaciones.Tests;

[CollectionDefinition("Servicio")]
public class ServicioCollection : ICollectionFixture<ServicioFixture>
{
}
