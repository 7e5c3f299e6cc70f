// Stand-in for a MongoDB server, so the service can be started and tested on this machine.
using System;
using System.Net;
using System.Net.Sockets;
using MongoServer;

var puerto = args.Length > 0 ? int.Parse(args[0]) : 27017;
var listener = new TcpListener(IPAddress.Loopback, puerto);
listener.Start();
Console.WriteLine($"Stand-in de MongoDB escuchando en 127.0.0.1:{puerto}");
await new ServidorMongo().EscucharAsync(listener);
