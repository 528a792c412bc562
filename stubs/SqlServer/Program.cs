// Stand-in for Microsoft SQL Server for the ElbeRel program. It listens for TDS on 127.0.0.1
// (port 1433, or the first argument, or VDRS_TDS_PORT) and hands every statement on to the
// PostgreSQL database vdrs (VDRS_PG_HOST, VDRS_PG_PORT, VDRS_PG_USER, VDRS_PG_PASSWORD,
// VDRS_PG_DATABASE; defaults: 127.0.0.1, 5432, vdrs, vdrs, vdrs). VDRS_STANDIN_LOG=1 prints
// each statement and its translation on stderr.
using System.Net;
using System.Net.Sockets;
using Npgsql;
using SqlServerStandIn;

static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : fallback;

int port = int.Parse(args.Length > 0 ? args[0] : Env("VDRS_TDS_PORT", "1433"));
var pgConn = new NpgsqlConnectionStringBuilder
{
    Host = Env("VDRS_PG_HOST", "127.0.0.1"),
    Port = int.Parse(Env("VDRS_PG_PORT", "5432")),
    Username = Env("VDRS_PG_USER", "vdrs"),
    Password = Env("VDRS_PG_PASSWORD", "vdrs"),
    Database = Env("VDRS_PG_DATABASE", "vdrs"),
    Timezone = TimeZoneInfo.Local.Id,   // GETDATE() is the local time, in triggers as well
    IncludeErrorDetail = true,
};
using var source = NpgsqlDataSource.Create(pgConn);

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", PostgreSQL " + pgConn.Host + ":" + pgConn.Port + "/" + pgConn.Database);
while (true)
{
    var sock = listener.AcceptSocket();
    sock.NoDelay = true;
    var session = new Session(sock, source);
    new Thread(session.Run) { IsBackground = true }.Start();
}
