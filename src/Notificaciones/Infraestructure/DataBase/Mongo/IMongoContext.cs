/*
 * Exposes the template collection, a connectivity check and index creation over one Mongo
 * database.
 */
using MongoDB.Driver;
using System.Threading.Tasks;
using Valvidor.Notificaciones.Domain;

namespace Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;

public interface IMongoContext
{
    IMongoCollection<TemplateConfiguracion> TemplateConfiguracion { get; }
    Task<bool> CheckMongo();
    Task CreateIndexes();
}
