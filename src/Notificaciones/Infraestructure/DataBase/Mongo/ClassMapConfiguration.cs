/*
 * Sets up process-wide BSON serialization for the MongoDB driver. It registers how Guid, DateTime,
 * decimal and TimeOnly values are stored, stores enums as strings, and rebuilds the default
 * conventions without immutable-type mapping. It then maps TemplateConfiguracion by hand. Run it
 * once, before the driver serializes anything, because the registrations are global.
 */
using MongoDB.Bson.Serialization.Conventions;
using MongoDB.Bson.Serialization;
using Valvidor.Notificaciones.Domain;
using System;
using MongoDB.Bson.Serialization.Serializers;
using MongoDB.Bson.Serialization.IdGenerators;
using System.Linq;
using MongoDB.Bson;
using System.Collections.Generic;

namespace Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;

public class ClassMapConfiguration
{
    public static void RegisterMaps()
    {

        // Guids use the legacy C# byte order, so changing it would make stored ids read back as
        // different values.
        BsonSerializer.RegisterSerializer(new GuidSerializer(GuidRepresentation.CSharpLegacy));
        // New Guid ids get a time-based part, so later inserts sort after earlier ones.
        BsonSerializer.RegisterIdGenerator(typeof(Guid), CombGuidGenerator.Instance);

        BsonSerializer.RegisterSerializer(DateTimeSerializer.UtcInstance);
        BsonSerializer.RegisterSerializer(typeof(decimal), new DecimalSerializer(BsonType.Decimal128));
        BsonSerializer.RegisterSerializer(typeof(TimeOnly), new TimeOnlySerializer(BsonType.String));

        var pack = new ConventionPack
        {
            new EnumRepresentationConvention(BsonType.String)
        };

        // The predicate accepts every type, so all enums everywhere are stored by name.
        ConventionRegistry.Register("EnumStringConvention", pack, t => true);

        ConventionRegistry.Remove("__defaults__");

        var defaultsPack = new ConventionPack();

        var defaultConventions = DefaultConventionPack.Instance.Conventions;
        // Quitar las convenciones que manejan records inmutables
        var exceptConventions = defaultConventions
            .Except(defaultConventions.OfType<ImmutableTypeClassMapConvention>());
        defaultsPack.AddRange(exceptConventions);

        ConventionRegistry.Register("__defaults__", defaultsPack, t => true);

        RegisterTemplateConfiguracionMap();
    }

    private static void RegisterTemplateConfiguracionMap()
    {
        BsonClassMap.RegisterClassMap<TemplateConfiguracion>(map =>
        {
            map.AutoMap();
            // Documents with fields the class lacks still load instead of throwing.
            map.SetIgnoreExtraElements(true);
            map.MapCreator(x => new TemplateConfiguracion(x.Id, x.WhatsappTemplates));
            map.MapIdMember(x => x.Id);
            // A document without this field loads with an empty list rather than null.
            map.MapMember(x => x.WhatsappTemplates).SetDefaultValue(new List<WhatsappTemplate>());

        });
    }


}
