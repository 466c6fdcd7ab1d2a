// Stand-in for the maker's services: a small local replacement that serves the platform line
// list, the draw data of each lottery and the plan-sharing service. Usage: VendorServer [port]
using System;
using System.Threading;

namespace VendorServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : VendorService.DefaultPort;
            VendorService service = new VendorService();
            service.Start(port);
            Console.WriteLine("Vendor stand-in listening on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
