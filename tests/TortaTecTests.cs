/*
 * Drives the TortaTec client library, whose ApiService and Uploader sit over WcfApiService,
 * against the services Hosts starts in this process. Uploader is checked on the cloud account,
 * where it runs its steps as a transaction, and on the "zonerama" folder service, where it does
 * not. Server errors are checked to reach the library's Response with code and message. Each test
 * gets a new ApiService session with the token "token", closed in Dispose.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using TortaTec;
using TortaTec.TestService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client library against WcfApiService and the Cloud stand-in hosted in this process.
    /// </summary>
    public class TortaTecTests : IDisposable
    {
        /// <summary>
        /// Hosts.Open retries on the ApiService's Api channel and builds a whole new ApiService on
        /// each attempt.
        /// </summary>
        private readonly ApiService service = Hosts.Open(() => new ApiService(Hosts.ApiAddress), a => a.Api);

        public TortaTecTests()
        {
            Assert.Null(service.Api.SetAccessToken("token").Error);
        }

        public void Dispose()
        {
            ((IClientChannel)service.Api).Close();
        }

        private String[] NewFolder(String[] parent)
        {
            var r = service.Api.CreateFolder(parent, Hosts.NewFolderName());
            Assert.Null(r.Error);
            return parent.Concat(new[] { r.Result.Id }).ToArray();
        }

        private Byte[] Read(String[] path, String name = null)
        {
            return service.Api.GetFileStream(path, name).Result;
        }

        private static Byte[] Bytes(String text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        [Fact]
        public void UploaderOnCloudRunsTransactions()
        {
            // The cloud path needs its single account's id before a folder can be made under it.
            String[] account = { "cloud", service.Api.Enum(new[] { "cloud" }, TortaTec.WcfService.ItemType.All).Result.Single().Id };
            String[] folder = NewFolder(account);

            var uploader = new Uploader(service);
            Response created = uploader.CreateFile(folder, "sent.txt", Pipes.Serve(Bytes("sent")));
            Assert.True(created.IsOK);
            // On the cloud the Uploader switches to transaction mode, so the file stays out of the
            // folder listing until Commit.
            Assert.True(uploader.TransMode);
            String[] path = folder.Concat(new[] { uploader.Item.Id }).ToArray();
            Assert.True(uploader.UpdateImage(Pipes.Serve(Bytes("image"))).IsOK);
            Assert.True(uploader.UpdateFileStream(Pipes.Serve(Bytes("alt")), "side").IsOK);
            Assert.True(uploader.DeleteAltStream("side").IsOK);
            Assert.Empty(service.Api.Enum(folder, TortaTec.WcfService.ItemType.All).Result);
            Response committed = uploader.Commit();
            // Commit's Result is the committed item, with the id Uploader reported after
            // CreateFile.
            Assert.Equal(uploader.Item.Id, ((IItem)committed.Result).Id);
            Assert.Equal(Bytes("sent"), Read(path));
            Assert.Equal(Bytes("image"), service.Api.GetImage(path, 10, 10).Result);

            var get = service.Get(path);
            Assert.Equal("sent.txt", ((IItem)get.Result).DisplayName);
            // Size 4 is the byte count of "sent".
            Assert.Equal(4UL, ((IItem)get.Result).Size);

            // The same Uploader reused for an update keeps the old content readable until Commit.
            Assert.True(uploader.UpdateFile(path).IsOK);
            Assert.True(uploader.UpdateFileStream(Pipes.Serve(Bytes("changed")), null).IsOK);
            Assert.Equal(Bytes("sent"), Read(path));
            Assert.True(uploader.Commit().IsOK);
            Assert.Equal(Bytes("changed"), Read(path));

            var dropped = new Uploader(service);
            Assert.True(dropped.CreateFile(folder, "dropped.txt", Pipes.Serve(Bytes("x"))).IsOK);
            // A rolled-back creation leaves only the first file in the folder.
            Assert.True(dropped.Rollback().IsOK);
            Assert.Equal(new[] { path.Last() }, service.Api.Enum(folder, TortaTec.WcfService.ItemType.All).Result.Select(a => a.Id));
        }

        [Fact]
        public void UploaderOnFolderServiceUsesPipes()
        {
            String[] folder = NewFolder(new[] { "zonerama" });
            var uploader = new Uploader(service);
            Assert.True(uploader.CreateFile(folder, "a.txt", Pipes.Serve(Bytes("first"))).IsOK);
            // On "zonerama" TransMode stays false and the file appears at once under its own name,
            // which FolderService uses as the id.
            Assert.False(uploader.TransMode);
            String[] path = folder.Concat(new[] { "a.txt" }).ToArray();
            Assert.Equal(Bytes("first"), Read(path));

            Assert.True(uploader.UpdateFile(path).IsOK);
            Assert.True(uploader.UpdateFileStream(Pipes.Serve(Bytes("second")), null).IsOK);
            Response committed = uploader.Commit();
            // Size 6 is the byte count of "second".
            Assert.Equal(6UL, ((IItem)committed.Result).Size);
            Assert.Equal(Bytes("second"), Read(path));
        }

        [Fact]
        public void ServerErrorsReachTheCaller()
        {
            String[] folder = NewFolder(new[] { "zonerama" });
            Response missing = service.Get(folder.Concat(new[] { "none" }).ToArray());
            Assert.False(missing.IsOK);
            Assert.Equal(ErrorCode.NotFound, missing.Error.Code);
            Assert.Equal("Not found.", missing.Error.Message);

            var uploader = new Uploader(service);
            Assert.True(uploader.CreateFile(folder, "a.txt", Pipes.Serve(Bytes("a"))).IsOK);
            // FolderService answers NotAllowed to DeleteAltStream, and that code reaches the
            // Uploader's Response.
            Response refused = uploader.DeleteAltStream("side");
            Assert.Equal(ErrorCode.NotAllowed, refused.Error.Code);
            Assert.Contains("Unknown service", service.Get(new[] { "nosuch", "x" }).Error.Message);
        }

        [Fact]
        public void TestServiceClientCalls()
        {
            // The client is opened through its InnerChannel with ApiService's binding, so
            // Hosts.Open can retry it.
            var client = Hosts.Open(() => new TestServiceClient(ApiService.CreateBinding(), new EndpointAddress(Hosts.TestAddress)), a => a.InnerChannel);
            Assert.Equal("You entered: 7", client.GetData(7));
            // With BoolValue true the service is expected to append "Suffix" to StringValue.
            Assert.Equal("aSuffix", client.GetDataUsingDataContract(new CompositeType() { BoolValue = true, StringValue = "a" }).StringValue);
            Assert.Equal(9, client.Add(4, 5));
            client.Close();
        }
    }
}
