/*
 * Holds the Mongo connection string, certificate path, database name, timeout, pool and retry
 * settings. Program binds these from the ConnectionStrings section, not from a section named after
 * this class. Every property has a setter so the options binder can fill it, and a key missing
 * from configuration leaves the property at zero, false or null.
 */
namespace Valvidor.Notificaciones.Domain.Configuracion;

/// <summary>
/// Timeouts are seconds except LocalThreshold, which is milliseconds.
/// </summary>
public class ConnectionStringsConfiguracion
{
    public string MongoConnectionString { get; set; }
    public string MongoAuthenticationCertificatePath { get; set; }
    public string MongoDataBaseName { get; set; }
    public int ConnectTimeout { get; set; }
    public int SocketTimeout { get; set; }
    public int WaitQueueTimeout { get; set; }
    public int ServerSelectionTimeout { get; set; }
    public int HeartbeatInterval { get; set; }
    public int HeartbeatTimeout { get; set; }
    public int LocalThreshold { get; set; }
    public int MaxConnectionPoolSize { get; set; }
    public int MinConnectionPoolSize { get; set; }
    public bool RetryReads { get; set; }
    public bool RetryWrites { get; set; }
}
