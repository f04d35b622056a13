/*
 * Reads both endpoint addresses from appSettings and opens the API host, then the test host. It
 * then waits on an event that the Ctrl+C handler sets; leaving the using blocks afterwards
 * disposes both hosts.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace WcfServiceLibrary
{
    /// <summary>
    /// Hosts WcfApiService and TestService on net.tcp at the addresses in App.config and runs
    /// until stopped.
    /// </summary>
    public class Program
    {
        public static NetTcpBinding CreateBinding()
        {
            // Security is off, and the message, buffer and reader-quota limits are raised to
            // Int32.MaxValue so large payloads such as byte arrays are not rejected. The one-hour
            // ReceiveTimeout lets a session sit idle that long before it is closed.
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromHours(1)
            };
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            return binding;
        }

        public static ServiceHost CreateApiHost(String address)
        {
            ServiceHost host = new ServiceHost(typeof(WcfApiService));
            host.AddServiceEndpoint(typeof(IWcfApiService), CreateBinding(), address);
            // The attribute may already sit on the service class; adding it only when it is absent
            // keeps a single provider.
            if (host.Description.Behaviors.Find<InstanceProviderBehavior>() == null)
            {
                host.Description.Behaviors.Add(new InstanceProviderBehavior());
            }
            return host;
        }

        public static ServiceHost CreateTestHost(String address)
        {
            ServiceHost host = new ServiceHost(typeof(TestService));
            host.AddServiceEndpoint(typeof(ITestService), CreateBinding(), address);
            return host;
        }

        public static void Main(String[] args)
        {
            String apiAddress = ConfigurationManager.AppSettings["WcfApiServiceAddress"];
            String testAddress = ConfigurationManager.AppSettings["TestServiceAddress"];
            using (ServiceHost api = CreateApiHost(apiAddress))
            using (ServiceHost test = CreateTestHost(testAddress))
            {
                api.Open();
                test.Open();
                Console.WriteLine("WcfApiService: {0}", apiAddress);
                Console.WriteLine("TestService: {0}", testAddress);
                Console.WriteLine("Press Ctrl+C to stop.");

                ManualResetEvent stop = new ManualResetEvent(false);
                // Setting Cancel stops the runtime from ending the process, so Main returns
                // through the using blocks and the hosts are disposed, the test host first.
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
