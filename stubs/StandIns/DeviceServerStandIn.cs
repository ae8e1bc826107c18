// Stands in for the device server that commands the home's devices, which the program reaches
// through CClientSocket. A TCP listener on 127.0.0.1 that prints each command it receives, keeps
// it in the SQL Server stand-in's database as the server keeps it in the real one (a History row;
// the state of a relay's Status row), and answers the client with that command, as the server
// confirms a command it has carried out.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace StandIns;

sealed class DeviceServerStandIn
{
    readonly SqlServerStandIn database;

    public DeviceServerStandIn(SqlServerStandIn database)
    {
        this.database = database;
    }

    public void Start(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, database)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        Console.WriteLine("device server stand-in on 127.0.0.1:" + port);
    }

    static void Serve(TcpClient client, SqlServerStandIn database)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            var buffer = new byte[4096];
            try
            {
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    string command = Encoding.UTF8.GetString(buffer, 0, count);
                    Console.WriteLine("device command: " + command);
                    Keep(database, command);
                    stream.Write(Encoding.UTF8.GetBytes(command));
                }
            }
            catch (IOException)
            {
            }
        }
    }

    // The command as the event of a History row of its product, dated by GETDATE(); a relay
    // command (1|product|REn-channel|group-state|name) also sets Actived of the product's Status
    // row of that name to the state.
    static void Keep(SqlServerStandIn database, string command)
    {
        string[] fields = command.Split('|');
        string product = fields.Length > 1 ? fields[1] : null;
        database.Execute("INSERT INTO [History] ([date], [events], [ProductId]) VALUES (GETDATE(), $event, $product)",
            ("$event", command), ("$product", product));
        if (fields.Length == 5 && fields[2].StartsWith("RE"))
            database.Execute("UPDATE [Status] SET [Actived] = $state WHERE [ProductId] = $product AND [Button] = $button",
                ("$state", fields[3].Substring(fields[3].IndexOf('-') + 1)), ("$product", product), ("$button", fields[4]));
    }
}
