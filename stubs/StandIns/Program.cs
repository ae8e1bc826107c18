// The stand-ins' host: starts each listener named on the command line on 127.0.0.1 and runs until
// it is stopped. Usage: StandIns [--sql PORT --schema FILE --seed FILE]
// [--device PORT (with --sql)] [--soap PORT (with --device)] [--camera PORT]
namespace StandIns;

static class Program
{
    static int Main(string[] args)
    {
        var options = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
            options[args[i].TrimStart('-')] = args[i + 1];
        SqlServerStandIn sql = null;
        if (options.TryGetValue("sql", out var sqlPort))
        {
            sql = new SqlServerStandIn(options["schema"], options["seed"]);
            sql.Start(int.Parse(sqlPort));
        }
        if (options.TryGetValue("device", out var devicePort))
            new DeviceServerStandIn(sql).Start(int.Parse(devicePort));
        if (options.TryGetValue("soap", out var soapPort))
            new ServicePageStandIn("127.0.0.1", int.Parse(options["device"])).Start(int.Parse(soapPort));
        if (options.TryGetValue("camera", out var cameraPort))
            new CameraStandIn().Start(int.Parse(cameraPort));
        Console.WriteLine("stand-ins ready");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    // An HTTP listener on 127.0.0.1 that answers each request on a thread of its own.
    public static void ServeHttp(int port, Action<System.Net.HttpListenerContext> answer)
    {
        var listener = new System.Net.HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                System.Net.HttpListenerContext context = listener.GetContext();
                new Thread(() => answer(context)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }
}
