// Starts one payment-gateway stand-in by hand: mono HostStandIns.exe heartland 8091
//                                            mono HostStandIns.exe firstdata 8092
// It serves http://127.0.0.1:PORT/ until Enter is pressed (or, without a console, until killed).
using System;
using System.Threading;

namespace HostStandIns
{
    static class Program
    {
        static int Main(string[] args)
        {
            SoapStandIn standIn = null;
            int port;
            if (args.Length == 2 && int.TryParse(args[1], out port))
            {
                if (args[0].Equals("heartland", StringComparison.OrdinalIgnoreCase))
                    standIn = new HeartlandStandIn();
                else if (args[0].Equals("firstdata", StringComparison.OrdinalIgnoreCase))
                    standIn = new FirstDataStandIn();
            }
            else
                port = 0;
            if (standIn == null)
            {
                Console.Error.WriteLine("usage: HostStandIns.exe heartland|firstdata PORT");
                return 2;
            }
            standIn.Start(port);
            Console.WriteLine(args[0] + " stand-in on http://127.0.0.1:" + port + "/");
            if (Console.IsInputRedirected || Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            standIn.Stop();
            return 0;
        }
    }
}
