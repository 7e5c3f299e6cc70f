/*
 * Exercises the repository from the shared host against its configured Mongo server: the add, read
 * and update round trip, the stored form of the id, and reading a document with no template list.
 * The last test uses no host and checks how TimeOnly values serialize.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using Valvidor.Notificaciones.Domain;
using Valvidor.Notificaciones.Domain.Configuracion;
using Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;
using Valvidor.Notificaciones.UsesCases.Repositorio;
using Xunit;

namespace Valvidor.Notificaciones.Tests;

[Collection("Servicio")]
public class TemplateConfiguracionRepositoryTests
{
    private readonly ServicioFixture _fixture;

    public TemplateConfiguracionRepositoryTests(ServicioFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public async Task GuardaLeeYActualizaUnaConfiguracion()
    {
        using var scope = _fixture.Host.Services.CreateScope();
        var repositorio = scope.ServiceProvider.GetRequiredService<ITemplateConfiguracionRepository>();

        // Passing Guid.Empty lets the next assertion show that AddAsync assigns a fresh id and
        // returns it.
        var guardada = await repositorio.AddAsync(new TemplateConfiguracion(Guid.Empty, new List<WhatsappTemplate> { new WhatsappTemplate(), new WhatsappTemplate() }));
        var id = guardada.Id;
        Assert.NotEqual(Guid.Empty, id);
        Assert.Equal(2, (await repositorio.GetAsync(id)).WhatsappTemplates.Count);
        Assert.Null(await repositorio.GetAsync(Guid.NewGuid()));
        Assert.NotNull(await repositorio.GetFirstAsync());

        // The replacement is applied with the filter x => x.Id == id. A result of true means a
        // document was replaced, and its list then reads back empty.
        Assert.True(await repositorio.UpdateAsync(new TemplateConfiguracion(id, new List<WhatsappTemplate>()), x => x.Id == id));
        Assert.Empty((await repositorio.GetAsync(id)).WhatsappTemplates);
    }

    [Fact]
    public async Task ElIdEsGuidLegadoYSinPlantillasLeeListaVacia()
    {
        using var scope = _fixture.Host.Services.CreateScope();
        var repositorio = scope.ServiceProvider.GetRequiredService<ITemplateConfiguracionRepository>();
        var options = scope.ServiceProvider.GetRequiredService<IOptions<ConnectionStringsConfiguracion>>();
        // Going through the typed collection's Database gives raw BsonDocument access to the same
        // collection, bypassing the repository's mapping.
        var coleccion = MongoContext.GetMongoDatabase(options).TemplateConfiguracion.Database.GetCollection<BsonDocument>("TemplateConfiguracion");

        var id = Guid.NewGuid();
        await repositorio.AddAsync(new TemplateConfiguracion(id, new List<WhatsappTemplate>()));
        var legado = new BsonBinaryData(id, GuidRepresentation.CSharpLegacy);
        // A match on _id as legacy C# binary finds the document only if the repository stored the
        // Guid in that representation, since another subtype or byte order is not equal.
        Assert.NotNull(await coleccion.Aggregate().Match(new BsonDocument("_id", legado)).FirstOrDefaultAsync());

        var sinPlantillas = Guid.NewGuid();
        await coleccion.InsertOneAsync(new BsonDocument("_id", new BsonBinaryData(sinPlantillas, GuidRepresentation.CSharpLegacy)));
        // This raw document holds only an _id, so the read shows that a missing template list
        // deserializes as an empty list rather than null.
        Assert.Empty((await repositorio.GetAsync(sinPlantillas)).WhatsappTemplates);
    }

    [Fact]
    public void UnaHoraSeGuardaComoTextoYSeLeeIgual()
    {
        var horas = new Dictionary<string, TimeOnly> { ["Hora"] = new TimeOnly(9, 30, 15) };

        var documento = horas.ToBsonDocument();

        // No host is used here, so the BSON form comes from whichever serializer the process-wide
        // BsonSerializer registry holds for TimeOnly.
        Assert.Equal(BsonType.String, documento["Hora"].BsonType);
        Assert.Equal(horas, BsonSerializer.Deserialize<Dictionary<string, TimeOnly>>(documento));
    }
}
