// Stands in for a CALLAVIA device on the network, so the program can run on this machine; it is
// not a rebuild of the device. Start: mono DeviceStandIn.exe [port]
// Control protocol on 127.0.0.1:port (default 60000), discovery on 127.0.0.1:60001.
using System;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 60000;
            using (var control = new ControlDevice(port))
            using (new DiscoveryDevice())
            {
                control.Start();
                Console.WriteLine("Device stand-in: control 127.0.0.1:" + control.Port + ", discovery 127.0.0.1:60001. Enter ends it.");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite); // no console input (started in the background): run until killed
                }
            }
        }
    }
}
