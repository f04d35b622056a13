// A stand-in for the Cloud storage server that CloudService talks to, which can't be had here.
using System;
using System.Threading;

namespace CloudApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (CloudServer server = CloudServer.FromAppSettings())
            {
                server.Open();
                Console.WriteLine("Cloud API: {0}", server.ServiceUrl);
                Console.WriteLine("Cloud HTTP: {0}", server.HttpPrefix);
                Console.WriteLine("Press Ctrl+C to stop.");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
