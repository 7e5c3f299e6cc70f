/*
 * An immutable record pairing an identifier with its list of WhatsappTemplate items.
 */
using System;
using System.Collections.Generic;

namespace Valvidor.Notificaciones.Domain;

public record TemplateConfiguracion(Guid Id, List<WhatsappTemplate> WhatsappTemplates);
