// Stands in for the device server that commands the home's devices, which the program reaches
// through CClientSocket. A TCP listener on 127.0.0.1 that prints each command it receives and
// answers the client with that command, as the server confirms a command it has carried out.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace StandIns;

sealed class DeviceServerStandIn
{
    public void Start(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        Console.WriteLine("device server stand-in on 127.0.0.1:" + port);
    }

    static void Serve(TcpClient client)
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
                    stream.Write(Encoding.UTF8.GetBytes(command));
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
