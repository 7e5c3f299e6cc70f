// Stand-in for a MongoDB server: speaks the part of the wire protocol that the 3.14 driver uses
// here (OP_QUERY isMaster, OP_MSG commands) and keeps the documents in memory. It is no database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoServer;

public class ServidorMongo
{
    private const int OpReply = 1;
    private const int OpQuery = 2004;
    private const int OpMsg = 2013;

    private readonly Dictionary<string, List<BsonDocument>> _colecciones = new Dictionary<string, List<BsonDocument>>();
    private int _ultimaConexion;
    private int _ultimoMensaje;

    public async Task EscucharAsync(TcpListener listener)
    {
        while (true)
        {
            var cliente = await listener.AcceptTcpClientAsync();
            _ = AtenderAsync(cliente, Interlocked.Increment(ref _ultimaConexion));
        }
    }

    private async Task AtenderAsync(TcpClient cliente, int conexionId)
    {
        using (cliente)
        {
            var stream = cliente.GetStream();
            var cabecera = new byte[16];
            try
            {
                while (await stream.ReadAtLeastAsync(cabecera, 16, false) == 16)
                {
                    var cuerpo = new byte[BitConverter.ToInt32(cabecera, 0) - 16];
                    await stream.ReadExactlyAsync(cuerpo);
                    var requestId = BitConverter.ToInt32(cabecera, 4);
                    var respuesta = BitConverter.ToInt32(cabecera, 12) == OpQuery
                        ? ResponderQuery(new BinaryReader(new MemoryStream(cuerpo)), requestId, conexionId)
                        : ResponderMsg(new BinaryReader(new MemoryStream(cuerpo)), requestId, conexionId);
                    await stream.WriteAsync(respuesta);
                }
            }
            catch (IOException)
            {
                // The client closed the connection.
            }
        }
    }

    // OP_QUERY: flags, collection name, skip, limit, command; answered with OP_REPLY.
    private byte[] ResponderQuery(BinaryReader lector, int requestId, int conexionId)
    {
        lector.ReadInt32();
        LeerCadena(lector);
        lector.ReadInt64();
        var respuesta = Ejecutar(LeerDocumento(lector), conexionId).ToBson();
        return Mensaje(requestId, OpReply, escritor =>
        {
            escritor.Write(0);
            escritor.Write(0L);
            escritor.Write(0);
            escritor.Write(1);
            escritor.Write(respuesta);
        });
    }

    // OP_MSG: flags, then a kind 0 section with the command and kind 1 sections with its documents.
    private byte[] ResponderMsg(BinaryReader lector, int requestId, int conexionId)
    {
        lector.ReadUInt32();
        var comando = new BsonDocument();
        while (lector.BaseStream.Position < lector.BaseStream.Length)
        {
            if (lector.ReadByte() == 0)
            {
                comando.Merge(LeerDocumento(lector), true);
                continue;
            }
            var fin = lector.BaseStream.Position + lector.ReadInt32();
            var documentos = new BsonArray();
            var identificador = LeerCadena(lector);
            while (lector.BaseStream.Position < fin)
            {
                documentos.Add(LeerDocumento(lector));
            }
            comando[identificador] = documentos;
        }
        var respuesta = Ejecutar(comando, conexionId).ToBson();
        return Mensaje(requestId, OpMsg, escritor =>
        {
            escritor.Write(0);
            escritor.Write((byte)0);
            escritor.Write(respuesta);
        });
    }

    private BsonDocument Ejecutar(BsonDocument comando, int conexionId)
    {
        var nombre = comando.GetElement(0).Name;
        switch (nombre)
        {
            case "isMaster":
            case "ismaster":
            case "hello":
                return new BsonDocument
                {
                    { "ismaster", true },
                    { "minWireVersion", 0 },
                    { "maxWireVersion", 17 },
                    { "maxBsonObjectSize", 16 * 1024 * 1024 },
                    { "maxMessageSizeBytes", 48000000 },
                    { "maxWriteBatchSize", 100000 },
                    { "localTime", DateTime.UtcNow },
                    { "connectionId", conexionId },
                    { "ok", 1 }
                };
            case "ping":
                return new BsonDocument("ok", 1);
            case "insert":
            case "update":
            case "aggregate":
                lock (_colecciones)
                {
                    return EjecutarEnColeccion(nombre, comando);
                }
            default:
                // Any other command, such as find, delete or createIndexes, gets an error here,
                // while a real MongoDB server runs it.
                return Error($"no such command: '{nombre}'", 59);
        }
    }

    private BsonDocument EjecutarEnColeccion(string nombre, BsonDocument comando)
    {
        var espacio = comando.GetValue("$db", "admin").AsString + "." + comando[0].AsString;
        if (!_colecciones.TryGetValue(espacio, out var coleccion))
        {
            coleccion = _colecciones[espacio] = new List<BsonDocument>();
        }
        switch (nombre)
        {
            case "insert":
                var documentos = comando["documents"].AsBsonArray.Select(d => d.AsBsonDocument).ToList();
                // Insert appends documents without checking _id, so duplicates are kept here,
                // whereas MongoDB rejects a duplicate _id with a duplicate key error.
                coleccion.AddRange(documentos);
                return new BsonDocument { { "n", documentos.Count }, { "ok", 1 } };
            case "update":
                var reemplazados = 0;
                foreach (BsonDocument cambio in comando["updates"].AsBsonArray)
                {
                    // Only the first document matching q is replaced, and u is stored exactly as
                    // given. The multi and upsert flags and update operators such as $set, which
                    // MongoDB honours, are ignored here.
                    var indice = coleccion.FindIndex(d => Coincide(d, cambio["q"].AsBsonDocument));
                    if (indice >= 0)
                    {
                        coleccion[indice] = cambio["u"].AsBsonDocument;
                        reemplazados++;
                    }
                }
                return new BsonDocument { { "n", reemplazados }, { "nModified", reemplazados }, { "ok", 1 } };
        }
        IEnumerable<BsonDocument> resultado = coleccion;
        foreach (BsonDocument etapa in comando["pipeline"].AsBsonArray)
        {
            var operador = etapa.GetElement(0);
            if (operador.Name == "$match")
            {
                resultado = resultado.Where(d => Coincide(d, operador.Value.AsBsonDocument));
            }
            else if (operador.Name == "$limit")
            {
                resultado = resultado.Take(operador.Value.ToInt32());
            }
            else
            {
                return Error($"Unrecognized pipeline stage name: '{operador.Name}'", 40324);
            }
        }
        // All results come back in one batch with cursor id 0, ignoring batchSize, where MongoDB
        // may instead return a live cursor to read further with getMore.
        var cursor = new BsonDocument { { "id", 0L }, { "ns", espacio }, { "firstBatch", new BsonArray(resultado.ToList()) } };
        return new BsonDocument { { "cursor", cursor }, { "ok", 1 } };
    }

    // Equality of every field of the filter, as q of update and $match use it here.
    private static bool Coincide(BsonDocument documento, BsonDocument filtro)
    {
        // Filters match here only by plain equality of top-level fields, whereas MongoDB also
        // evaluates query operators and dotted paths.
        return filtro.All(campo => documento.TryGetValue(campo.Name, out var valor) && valor.Equals(campo.Value));
    }

    private static BsonDocument Error(string mensaje, int codigo)
    {
        return new BsonDocument { { "ok", 0 }, { "errmsg", mensaje }, { "code", codigo } };
    }

    private byte[] Mensaje(int responseTo, int opCode, Action<BinaryWriter> escribirCuerpo)
    {
        var memoria = new MemoryStream();
        var escritor = new BinaryWriter(memoria);
        escritor.Write(0);
        escritor.Write(Interlocked.Increment(ref _ultimoMensaje));
        escritor.Write(responseTo);
        escritor.Write(opCode);
        escribirCuerpo(escritor);
        memoria.Position = 0;
        escritor.Write((int)memoria.Length);
        return memoria.ToArray();
    }

    private static BsonDocument LeerDocumento(BinaryReader lector)
    {
        var largo = lector.ReadInt32();
        lector.BaseStream.Position -= 4;
        return BsonSerializer.Deserialize<BsonDocument>(lector.ReadBytes(largo));
    }

    private static string LeerCadena(BinaryReader lector)
    {
        var bytes = new List<byte>();
        for (var b = lector.ReadByte(); b != 0; b = lector.ReadByte())
        {
            bytes.Add(b);
        }
        return System.Text.Encoding.UTF8.GetString(bytes.ToArray());
    }
}
