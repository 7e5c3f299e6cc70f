/*
 * Stores and reads TemplateConfiguracion documents in their Mongo collection through the shared
 * context. It supports insert, replace by predicate, the first document, and lookup by id.
 */
using Microsoft.Extensions.Options;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Valvidor.Notificaciones.Domain;
using Valvidor.Notificaciones.UsesCases.Repositorio;
using Valvidor.Notificaciones.Domain.Configuracion;

namespace Valvidor.Notificaciones.Infraestructure.DataBase.Mongo.Repositorio;

public class TemplateConfiguracionRepository : ITemplateConfiguracionRepository
{
    private readonly IMongoContext _mongoContext;

    public TemplateConfiguracionRepository(IOptions<ConnectionStringsConfiguracion> options)
    {
        _mongoContext = MongoContext.GetMongoDatabase(options);
    }

    public async Task<TemplateConfiguracion> AddAsync(TemplateConfiguracion templateConfiguracion)
    {
        await _mongoContext.TemplateConfiguracion.InsertOneAsync(templateConfiguracion);
        // Returns the same object. An id left empty before the insert will have been filled in by
        // the id generator.
        return templateConfiguracion;
    }

    public async Task<bool> UpdateAsync(TemplateConfiguracion templateConfiguracion, Expression<Func<TemplateConfiguracion, bool>> predicate)
    {
        // Replaces only the first matching document. Acknowledged stays true even when nothing
        // matched.
        return(await _mongoContext.TemplateConfiguracion.ReplaceOneAsync(predicate, templateConfiguracion)).IsAcknowledged;
    }
    public Task<TemplateConfiguracion> GetFirstAsync()
    {
        // Takes the first document in natural order, or null if the collection is empty.
        return _mongoContext.TemplateConfiguracion.AsQueryable().FirstOrDefaultAsync();
    }
    public Task<TemplateConfiguracion> GetAsync(Guid id)
    {
        // Returns null when no document has this id.
        return _mongoContext.TemplateConfiguracion.AsQueryable().FirstOrDefaultAsync(p => p.Id == id);
    }

}
