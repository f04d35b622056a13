using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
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
            var factory = new ChannelFactory<IWcfApiService>(Program.CreateBinding(), ApiAddress);
            IWcfApiService api = factory.CreateChannel();
            if (token != null)
            {
                Assert.Null(api.SetAccessToken(token).Error);
            }
            return api;
        }

        public static String NewFolderName()
        {
            return "t" + Guid.NewGuid().ToString("N");
        }
    }
}
