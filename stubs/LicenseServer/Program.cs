// Stand-in for the licence query service: serves the refusing service at the address given on the
// command line, else at the default one on this machine.
using System;
using System.Threading;

namespace Brarovo.LicenseServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : RefusingLicenseQueryService.DefaultAddress;
            using (RefusingLicenseQueryService.Start(address))
            {
                Console.WriteLine("The licence stand-in refuses every call at " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
