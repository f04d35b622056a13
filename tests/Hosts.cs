using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using WcfServiceLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Hosts the Cloud stand-in, WcfApiService and TestService in this process, as the programs do, once for all tests.
    /// </summary>
    public static class Hosts
    {
        public static readonly String ApiAddress = ConfigurationManager.AppSettings["WcfApiServiceAddress"];
        public static readonly String TestAddress = ConfigurationManager.AppSettings["TestServiceAddress"];

        private static readonly Object started = Start();

        private static Object Start()
        {
            new CloudApi.CloudServer(ConfigurationManager.AppSettings["CloudServiceUrl"], ConfigurationManager.AppSettings["CloudApiHttpPrefix"]).Open();
            Program.CreateApiHost(ApiAddress).Open();
            Program.CreateTestHost(TestAddress).Open();
            return new Object();
        }

        public static IWcfApiService Connect(String token = "token")
        {
            IWcfApiService api = Open(() => new ChannelFactory<IWcfApiService>(Program.CreateBinding(), ApiAddress).CreateChannel(), a => a);
            if (token != null)
            {
                Assert.Null(api.SetAccessToken(token).Error);
            }
            return api;
        }

        /// <summary>
        /// Opens a new session. Mono's net.tcp listener now and then loses a connection it has
        /// accepted: the client then waits for ever, or is reset once the lost socket is collected.
        /// Such an open is aborted (which disposes its factory too) and tried again on a new
        /// channel from a new factory.
        /// </summary>
        public static T Open<T>(Func<T> create, Func<T, Object> channel)
        {
            for (Int32 attempt = 1; ; attempt++)
            {
                T created = create();
                IClientChannel client = (IClientChannel)channel(created);
                try
                {
                    if (Task.Run(() => client.Open()).Wait(TimeSpan.FromSeconds(10)))
                    {
                        return created;
                    }
                }
                catch (AggregateException) when (attempt < 3)
                {
                }
                client.Abort();
                if (attempt == 3)
                {
                    throw new TimeoutException("No session opened.");
                }
            }
        }

        public static String NewFolderName()
        {
            return "t" + Guid.NewGuid().ToString("N");
        }
    }
}
