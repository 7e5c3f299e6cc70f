/*
 * Builds one MongoDB client from configured connection, pooling, timeout and optional TLS
 * settings, and hands out its database. One instance is shared by the whole process through a
 * double-checked lock. Repositories and the index service all reach the same client through
 * GetMongoDatabase. That instance also provides the template collection and a ping-based health
 * check.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Core.Configuration;
using MongoDB.Driver.Core.Compression;
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Threading.Tasks;
using Valvidor.Notificaciones.Domain;
using Microsoft.Extensions.Options;
using Valvidor.Notificaciones.Domain.Configuracion;
using MongoDB.Bson.Serialization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Valvidor.Notificaciones.Infraestructure.DataBase.Mongo;

public class MongoContext : IMongoContext
{
    /// <summary>
    /// Volatile, so a thread taking the unlocked check in GetMongoDatabase sees a fully built
    /// instance.
    /// </summary>
    private static volatile MongoContext _instance;
    private readonly IMongoDatabase _database;
    private readonly string _databaseName;
    private static readonly object SyncLock = new object();
    private MongoContext(IOptions<ConnectionStringsConfiguracion> options)
    {
        if (options == null) throw new ArgumentNullException(nameof(options));
        var connectionString = options.Value.MongoConnectionString;
        var certificatePath = options.Value.MongoAuthenticationCertificatePath;

        // The connection string supplies the base settings, and the configured values below
        // override them.
        MongoClientSettings mongoClientSettings = MongoClientSettings.FromConnectionString(connectionString);
        // Both compressors are offered in this order, and the one used is agreed with the server.
        mongoClientSettings.Compressors = new List<CompressorConfiguration>()
                {
                    new CompressorConfiguration(CompressorType.Snappy),
                    new CompressorConfiguration(CompressorType.Zlib)
                };
        // These values are in seconds, so a value of 30 gives a 30-second timeout. LocalThreshold,
        // below, is in milliseconds.
        mongoClientSettings.ConnectTimeout = TimeSpan.FromSeconds(options.Value.ConnectTimeout);
        mongoClientSettings.SocketTimeout = TimeSpan.FromSeconds(options.Value.SocketTimeout);
        mongoClientSettings.MaxConnectionPoolSize = options.Value.MaxConnectionPoolSize;
        mongoClientSettings.MinConnectionPoolSize = options.Value.MinConnectionPoolSize;
        mongoClientSettings.WaitQueueTimeout = TimeSpan.FromSeconds(options.Value.WaitQueueTimeout);
        mongoClientSettings.ServerSelectionTimeout = TimeSpan.FromSeconds(options.Value.ServerSelectionTimeout);
        mongoClientSettings.HeartbeatInterval = TimeSpan.FromSeconds(options.Value.HeartbeatInterval);
        mongoClientSettings.HeartbeatTimeout = TimeSpan.FromSeconds(options.Value.HeartbeatTimeout);
        mongoClientSettings.LocalThreshold = TimeSpan.FromMilliseconds(options.Value.LocalThreshold);
        mongoClientSettings.RetryReads = options.Value.RetryReads;
        mongoClientSettings.RetryWrites = options.Value.RetryWrites;
        // TLS is turned on only when a certificate path is set. The PKCS#12 file is loaded without
        // a password.
        if (!string.IsNullOrEmpty(certificatePath))
        {
            mongoClientSettings.UseTls = true;
            mongoClientSettings.SslSettings = new SslSettings
            {
                ClientCertificates = new[] { X509CertificateLoader.LoadPkcs12FromFile(certificatePath, null) }
            };
        }
        this._databaseName = options.Value.MongoDataBaseName;

        var mongoClient = new MongoClient(mongoClientSettings);

        _database = mongoClient.GetDatabase(_databaseName);
    }
    /// <summary>
    /// Only the options of the first call are used. Later calls get the same instance and their
    /// options are ignored.
    /// </summary>
    public static MongoContext GetMongoDatabase(IOptions<ConnectionStringsConfiguracion> options)
    {
        if (_instance != null)
        {
            return _instance;
        }
        lock (SyncLock)
        {
            if (_instance == null)
            {
                _instance = new MongoContext(options);
            }
        }
        return _instance;
    }
    /// <summary>
    /// Each access returns a fresh collection handle from the same database.
    /// </summary>
    public IMongoCollection<TemplateConfiguracion> TemplateConfiguracion => _database.GetCollection<TemplateConfiguracion>("TemplateConfiguracion");
    public async Task<bool> CheckMongo()
    {
        // If the server cannot be reached, the driver throws instead of this method returning
        // false.
        var result = await _database.RunCommandAsync<BsonDocument>(new BsonDocument { { "ping", 1 } }).ConfigureAwait(false);

        if (result.Contains("ok"))
        {
            var ok = result["ok"];
            // The server may report ok as a double or an int32, so both forms are accepted.
            if ((ok.IsDouble && ok.AsDouble == 1d) || (ok.IsInt32 && ok.AsInt32 == 1))
            {
                // A successful ping still counts as healthy only while the driver sees the cluster
                // as connected.
                return _database.Client.Cluster.Description.State == MongoDB.Driver.Core.Clusters.ClusterState.Connected;
            }
        }
        return false;
    }
    public async Task CreateIndexes()
    {
        await Task.CompletedTask;
    }
}
