/*
 * Declares storage of template configurations. The tests expect AddAsync to assign an id when
 * given Guid.Empty, GetAsync to give null for an unknown id, and UpdateAsync to give true after a
 * replacement.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Valvidor.Notificaciones.Domain;

namespace Valvidor.Notificaciones.UsesCases.Repositorio;

public interface ITemplateConfiguracionRepository
{
    Task<TemplateConfiguracion> AddAsync(TemplateConfiguracion templateConfiguracion);
    Task<bool> UpdateAsync(TemplateConfiguracion templateConfiguracion, Expression<Func<TemplateConfiguracion, bool>> predicate);
    Task<TemplateConfiguracion> GetFirstAsync();
    Task<TemplateConfiguracion> GetAsync(Guid id);
}
