// Stand-in for the game's servers, on 127.0.0.1 only:
//   --tcp-port N    battle over TCP          --udp-port N   battle over UDP + KCP
//   --http-port N   resource files over HTTP --http-root D  the folder served
//   --hero-id N     hero of each created entity (default 1)
//   --robots N      robot entities the battle's first player brings (default 0)
// A service whose port is not given stays off. Runs until killed.
using System;
using System.Collections.Generic;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Dictionary<string, string> dicOption = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                dicOption[args[i]] = args[i + 1];
            }
            string strValue;
            Battle cBattle = new Battle(dicOption.TryGetValue("--hero-id", out strValue) ? uint.Parse(strValue) : 1,
                dicOption.TryGetValue("--robots", out strValue) ? int.Parse(strValue) : 0);
            if (dicOption.TryGetValue("--tcp-port", out strValue))
            {
                TcpSession.Listen(int.Parse(strValue), cBattle);
            }
            if (dicOption.TryGetValue("--udp-port", out strValue))
            {
                KcpSession.Listen(int.Parse(strValue), cBattle);
            }
            if (dicOption.TryGetValue("--http-port", out strValue))
            {
                HttpFileServer.Listen(int.Parse(strValue), dicOption.TryGetValue("--http-root", out strValue) ? strValue : ".");
            }
            Console.WriteLine("ready");
            cBattle.Run();
            return 0;
        }
    }
}
