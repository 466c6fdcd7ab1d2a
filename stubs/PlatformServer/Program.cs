// Stand-in for the betting platforms' web APIs: a small local server answering the endpoints that
// each platform family's class calls. Usage: PlatformServer [basePort]; family i listens on
// basePort + i (DD, QIYI, GD, Fd, TMYL3, V6/V8, TMYL, SUND, account-balance, app-key).
using System;
using System.Threading;

namespace PlatformServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int basePort = args.Length > 0 ? int.Parse(args[0]) : PlatformService.DefaultBasePort;
            PlatformService service = new PlatformService();
            service.Start(basePort);
            foreach (PlatformFamily family in Enum.GetValues(typeof(PlatformFamily)))
            {
                Console.WriteLine("{0,-15} {1}", family, service.GetLine(family));
            }
            Console.WriteLine("Demo account: {0} / {1}", AccountBook.DemoUser, AccountBook.DemoPassword);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
