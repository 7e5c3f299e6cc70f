#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvidor.Notificacion {

  /// <summary>Holder for reflection information generated from Notificacion.request.proto</summary>
  public static class NotificacionRequestReflection {
    #region File Descriptor
    /// <summary>
    /// Set only by the static constructor. The runtime runs that constructor before any static
    /// member is first read, so readers of Descriptor never see this field unassigned. If
    /// construction threw, every later access of the class throws TypeInitializationException
    /// instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Entry point for reflection over these messages: the message classes and any code that needs
    /// field metadata, names or parsers by descriptor read it here. Its first access triggers the
    /// static constructor, so the cost of building the descriptor is paid there, once.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get {
        return NotificacionRequestReflection.descriptor;
      }
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Runs at most once per process, and the runtime makes that one run thread-safe. Two threads
    /// touching Descriptor at the same moment both wait for the same build, and neither sees a
    /// partly built descriptor.
    /// </summary>
    static NotificacionRequestReflection() {
      // The concatenated chunks form a single Base64 text; splitting it into lines has no meaning
      // beyond layout. The decoded bytes are the serialized descriptor of the proto file, and
      // FromGeneratedCode parses them. Editing any chunk by hand corrupts those bytes, and the
      // failure surfaces only as a type-initialization error on first use. A malformed Base64 text
      // fails even earlier, with a FormatException from Convert.FromBase64String.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chpub3RpZmljYWNpb24ucmVxdWVzdC5wcm90bxIUU2VydmljaW9Ob3RpZmlj",
            "YWNpb24iQQoeQ29uc3VsdGFQcm9jZXNvQ29udHJhdG9SZXF1ZXN0Eh8KF2lk",
            "X3Byb2Nlc2FtaWVudG9fbWFzaXZvGAEgASgJIkYKGEVudmlhckNvZGlnb0Vt",
            "YWlsUmVxdWVzdBIaChJjb3JyZW9fZWxlY3Ryb25pY28YASABKAkSDgoGbm9t",
            "YnJlGAIgASgJIjAKFkVudmlhckNvZGlnb1NNU1JlcXVlc3QSFgoObnVtZXJv",
            "X2NlbHVsYXIYASABKAkiQAoWRW52aWFyQ29kaWdvVm96UmVxdWVzdBIWCg5u",
            "dW1lcm9fY2VsdWxhchgBIAEoCRIOCgZub21icmUYAiABKAki4AEKHUVudmlh",
            "ckNvbnRyYXRvQ29tZXJjaW9SZXF1ZXN0EhYKDmlkZW50aWZpY2FjaW9uGAEg",
            "ASgJEg8KB25vbWJyZXMYAiABKAkSEQoJYXBlbGxpZG9zGAMgASgJEg0KBWVt",
            "YWlsGAQgASgJEhYKDm51bWVyb19jZWx1bGFyGAUgASgJEhEKCWRpcmVjY2lv",
            "bhgGIAEoCRIbChNub21icmVfcmF6b25fc29jaWFsGAcgASgJEh8KF251bWVy",
            "b19jZWx1bGFyX2NvbWVyY2lvGAggASgJEgsKA3J1YxgJIAEoCSKrAQoVRW52",
            "aWFyQ29udHJhdG9SZXF1ZXN0EhYKDmlkZW50aWZpY2FjaW9uGAEgASgJEg8K",
            "B25vbWJyZXMYAiABKAkSEQoJYXBlbGxpZG9zGAMgASgJEg0KBWVtYWlsGAQg",
            "ASgJEhYKDm51bWVyb19jZWx1bGFyGAUgASgJEhEKCWRpcmVjY2lvbhgGIAEo",
            "CRIcChRmZWNoYV9maXJtYV9jb250cmF0bxgHIAEoCSIrCgtOYW1lZFN0cmVh",
            "bRIMCgRuYW1lGAEgASgJEg4KBnN0cmVhbRgCIAEoDCJYChJFbnZpYXJFbWFp",
            "bFJlcXVlc3QSEgoKcmVjaXBpZW50ZRgBIAEoCRIOCgZhc3VudG8YAiABKAkS",
            "DQoFdGV4dG8YAyABKAkSDwoHaXNfaHRtbBgEIAEoCCKUAQoaRW52aWFyRW1h",
            "aWxBZGp1bnRvc1JlcXVlc3QSEgoKcmVjaXBpZW50ZRgBIAEoCRIOCgZhc3Vu",
            "dG8YAiABKAkSDQoFdGV4dG8YAyABKAkSMgoHYWRqdW50bxgFIAMoCzIhLlNl",
            "cnZpY2lvTm90aWZpY2FjaW9uLk5hbWVkU3RyZWFtEg8KB2lzX2h0bWwYBCAB",
            "KAgieAokRW52aWFyTWVuc2FqZURlU2FsaWRhV2hhdHNhcHBSZXF1ZXN0EhEK",
            "CXJlY2lwaWVudBgBIAEoCRISCgpwYXJhbWV0cm9zGAIgAygJEhkKEW1lbnNh",
            "amVfZGVfc2FsaWRhGAMgASgJEg4KBnNlbmRlchgEIAEoCSJQCidFbnZpYXJN",
            "ZW5zYWplSXRlcmFjdGl2b0RpcmVjY2lvblJlcXVlc3QSEQoJcmVjaXBpZW50",
            "GAEgASgJEhIKCnBhcmFtZXRyb3MYAiADKAkikgEKFkZpcm1hckRvY3VtZW50",
            "b1JlcXVlc3QSEgoKcGVyc29uYV9pZBgBIAEoCRIWCg5ub21icmVfcGVyc29u",
            "YRgCIAEoCRIYChBhcGVsbGlkb19wZXJzb25hGAMgASgJEh4KFmlkZW50aWZp",
            "Y2FjaW9uX3BlcnNvbmEYBCABKAkSEgoKcGRmX2Jhc2U2NBgFIAEoCSI7CiZO",
            "b3RpZmljYXJBY3R1YWxpemFjaW9uUHJvc3BlY3RvUmVxdWVzdBIRCglzZXNp",
            "b25faWQYASABKAkiXQotT2J0ZW5lckNlcnRpZmljYWRvRmlybWFEb2N1bWVu",
            "dG9CYXNlNjRSZXF1ZXN0EhYKDmlkX3RyYW5zYWNjaW9uGAEgASgJEhQKDGlk",
            "X2RvY3VtZW50bxgCIAEoCSIpChpPYnRlbmVyU3RyZWFtSW1hZ2VuUmVxdWVz",
            "dBILCgN1cmwYASABKAkiKQoVUmVFbnZpYXJPVFBTTVNSZXF1ZXN0EhAKCHRv",
            "a2VuX2lkGAEgASgJIjkKFVJlRW52aWFyT1RQVm96UmVxdWVzdBIQCgh0b2tl",
            "bl9pZBgBIAEoCRIOCgZub21icmUYAiABKAkiVwouVmFsaWRhclJlcHJlc2Vu",
            "dGFudGVUYWZpQ29udHJhdG9EZVZlbnRhUmVxdWVzdBIWCg5pZGVudGlmaWNh",
            "Y2lvbhgBIAEoCRINCgVlbWFpbBgCIAEoCSI5ChZWZXJpZmljYXJPVFBTTVNS",
            "ZXF1ZXN0EhAKCHRva2VuX2lkGAEgASgJEg0KBXRva2VuGAIgASgJIjkKFlZl",
            "cmlmaWNhck9UUFZvelJlcXVlc3QSEAoIdG9rZW5faWQYASABKAkSDQoFdG9r",
            "ZW4YAiABKAlCFKoCEVRhZmkuTm90aWZpY2FjaW9uYgZwcm90bzM="));
      // The empty FileDescriptor array means this proto file is built with no imported
      // dependencies. The two leading nulls give no file-level enums and no extensions. Each inner
      // entry pairs a message class with its static Parser and the C# property names of its
      // fields. The four trailing nulls mean no oneofs, nested enums, extensions or nested
      // messages for that message. The runtime matches entries to the descriptor's messages by
      // position, and property names to fields by position. For example,
      // EnviarEmailAdjuntosRequest lists Recipiente, Asunto, Texto, Adjunto, IsHtml, so its fourth
      // field is bound to the Adjunto property. Reordering entries or names, or adding a message
      // to the descriptor without adding its entry here, misbinds reflection or fails at startup.
      // The NamedStream type appears both as its own entry and as the element type of the Adjunto
      // list, so both must stay in step.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.ConsultaProcesoContratoRequest), global::Valvidor.Notificacion.ConsultaProcesoContratoRequest.Parser, new[]{ "IdProcesamientoMasivo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarCodigoEmailRequest), global::Valvidor.Notificacion.EnviarCodigoEmailRequest.Parser, new[]{ "CorreoElectronico", "Nombre" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarCodigoSMSRequest), global::Valvidor.Notificacion.EnviarCodigoSMSRequest.Parser, new[]{ "NumeroCelular" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarCodigoVozRequest), global::Valvidor.Notificacion.EnviarCodigoVozRequest.Parser, new[]{ "NumeroCelular", "Nombre" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarContratoComercioRequest), global::Valvidor.Notificacion.EnviarContratoComercioRequest.Parser, new[]{ "Identificacion", "Nombres", "Apellidos", "Email", "NumeroCelular", "Direccion", "NombreRazonSocial", "NumeroCelularComercio", "Ruc" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarContratoRequest), global::Valvidor.Notificacion.EnviarContratoRequest.Parser, new[]{ "Identificacion", "Nombres", "Apellidos", "Email", "NumeroCelular", "Direccion", "FechaFirmaContrato" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.NamedStream), global::Valvidor.Notificacion.NamedStream.Parser, new[]{ "Name", "Stream" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarEmailRequest), global::Valvidor.Notificacion.EnviarEmailRequest.Parser, new[]{ "Recipiente", "Asunto", "Texto", "IsHtml" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarEmailAdjuntosRequest), global::Valvidor.Notificacion.EnviarEmailAdjuntosRequest.Parser, new[]{ "Recipiente", "Asunto", "Texto", "Adjunto", "IsHtml" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarMensajeDeSalidaWhatsappRequest), global::Valvidor.Notificacion.EnviarMensajeDeSalidaWhatsappRequest.Parser, new[]{ "Recipient", "Parametros", "MensajeDeSalida", "Sender" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.EnviarMensajeIteractivoDireccionRequest), global::Valvidor.Notificacion.EnviarMensajeIteractivoDireccionRequest.Parser, new[]{ "Recipient", "Parametros" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.FirmarDocumentoRequest), global::Valvidor.Notificacion.FirmarDocumentoRequest.Parser, new[]{ "PersonaId", "NombrePersona", "ApellidoPersona", "IdentificacionPersona", "PdfBase64" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.NotificarActualizacionProspectoRequest), global::Valvidor.Notificacion.NotificarActualizacionProspectoRequest.Parser, new[]{ "SesionId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.ObtenerCertificadoFirmaDocumentoBase64Request), global::Valvidor.Notificacion.ObtenerCertificadoFirmaDocumentoBase64Request.Parser, new[]{ "IdTransaccion", "IdDocumento" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.ObtenerStreamImagenRequest), global::Valvidor.Notificacion.ObtenerStreamImagenRequest.Parser, new[]{ "Url" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.ReEnviarOTPSMSRequest), global::Valvidor.Notificacion.ReEnviarOTPSMSRequest.Parser, new[]{ "TokenId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.ReEnviarOTPVozRequest), global::Valvidor.Notificacion.ReEnviarOTPVozRequest.Parser, new[]{ "TokenId", "Nombre" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.ValidarRepresentanteValvidorContratoDeVentaRequest), global::Valvidor.Notificacion.ValidarRepresentanteValvidorContratoDeVentaRequest.Parser, new[]{ "Identificacion", "Email" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.VerificarOTPSMSRequest), global::Valvidor.Notificacion.VerificarOTPSMSRequest.Parser, new[]{ "TokenId", "Token" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvidor.Notificacion.VerificarOTPVozRequest), global::Valvidor.Notificacion.VerificarOTPVozRequest.Parser, new[]{ "TokenId", "Token" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
