// Stand-in for the game's login server and game server: the console start.
// Usage: GameServer [port]; the port defaults to /GlobalPort of Resources/AppConfig/AppConfig.txt, else 7000.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : Server.DefaultPort();
            Server server = new Server();
            server.Start(port);
            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
