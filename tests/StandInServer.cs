using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

// Starts the stand-in ISDS server on a free port with stubs/boxes.txt and points ISDSBox at it.
public class StandInServer
{
    public StandInServer()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        ISDSServer.Program.Start(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "boxes.txt"));
        Environment.SetEnvironmentVariable("ISDS_URL", url);
    }
}

// One collection: the tests share the server and the login that LoginMailbox keeps.
[CollectionDefinition("ISDS")]
public class IsdsCollection : ICollectionFixture<StandInServer>
{
}
