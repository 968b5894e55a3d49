// Stand-in for Microsoft SQL Server: the program. Usage:
//   SqlServer --port N --data FOLDER --login L --password P
// Listens on 127.0.0.1 and serves each TDS connection on its own thread.
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;
using SqlServerStandIn.Tds;

int port = 1433;
string data = "data", login = "sa", password = "";
for (int i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[i + 1]); break;
        case "--data": data = args[i + 1]; break;
        case "--login": login = args[i + 1]; break;
        case "--password": password = args[i + 1]; break;
        default: Console.Error.WriteLine($"unknown option {args[i]}"); return 2;
    }
}
Directory.CreateDirectory(data);
var engine = new SqlEngine(Path.GetFullPath(data));
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
Console.Out.Flush();
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(new TdsConnection(client, engine, login, password).Run) { IsBackground = true }.Start();
}
