// Stand-in for the game's servers: starts them on 127.0.0.1 and runs until Ctrl+C.
// Usage: GameServer [httpPort] [matchSeconds] (default 8080, the port the client's Resources/globalcfg.xml
// points at, and 60-second matches).
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Server server = new Server();
            if (args.Length > 1)
            {
                server.MatchSeconds = int.Parse(args[1]);
            }
            server.Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
            Console.WriteLine("http 127.0.0.1:" + server.HttpPort + "  gateway " + server.GatewayPort
                + "  chat " + server.ChatPort + "  match " + server.MatchPort);
            ManualResetEvent done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            done.WaitOne();
            server.Stop();
        }
    }
}
