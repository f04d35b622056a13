/*
 * Calls WcfApiService through a net.tcp session opened by Hosts, against the "zonerama",
 * "mobilephotos" and "facebook" services, which FolderService keeps as folders on disk, and the
 * "cloud" service. On the folder services an item's id is its file or folder name, so paths are
 * built by appending names, and LocalFolder finds where a path lives on disk so a test can change
 * it behind the service. The tests cover browsing and caching, file jobs and the changes they
 * record, sorting, the service icon and TestService, error codes, and the instance count when a
 * session closes.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using WcfServiceLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// WcfApiService through a real net.tcp session, on the ZoneramaLib stand-ins.
    /// </summary>
    public class WcfApiServiceTests : IDisposable
    {
        private readonly IWcfApiService api = Hosts.Connect();

        /// <summary>
        /// Mono's host accepts at most ten open sessions: each test closes its own.
        /// </summary>
        public void Dispose()
        {
            ((IClientChannel)api).Close();
        }

        /// <summary>
        /// The folder lands directly under the service, so its path has two elements and its id is
        /// at index 1.
        /// </summary>
        private String[] NewFolder(String service = "zonerama")
        {
            var r = api.CreateFolder(new[] { service }, Hosts.NewFolderName());
            Assert.Null(r.Error);
            return new[] { service, r.Result.Id };
        }

        private static String LocalFolder(String[] path)
        {
            // Matches FolderService's folder only while the appSetting ZoneramaLibRoot is unset,
            // when FolderService falls back to the temp folder's "ZoneramaLib" plus the service id
            // given as path[0].
            return Path.Combine(new[] { Path.GetTempPath(), "ZoneramaLib" }.Concat(path).ToArray());
        }

        [Fact]
        public void SessionCalls()
        {
            Assert.Null(api.SetCulture("cs").Error);
            // A unique log id lets the check below find this session's own log file in the temp
            // folder.
            String logId = "session-" + Guid.NewGuid().ToString("N");
            api.SetLogId(logId);
            api.Ping();
            api.OpenConsole();
            api.RefreshAuthorization();
            Assert.Null(api.Timeout(10).Error);
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), logId + ".log")));
            Assert.Null(api.Enum(new[] { "zonerama" }, ItemType.All).Error);
        }

        [Fact]
        public void BrowseServesEnumFromCacheUntilRemoved()
        {
            // A null path lists the services themselves, in a fixed order, each of type Service.
            var root = api.Enum(null, ItemType.All);
            Assert.Equal(new[] { "zonerama", "mobilephotos", "facebook", "cloud" }, root.Result.Select(a => a.Id));
            Assert.All(root.Result, a => Assert.Equal(ItemType.Service, a.Type));
            Assert.Equal(ItemType.Service, api.Get(new[] { "facebook" }).Result.Type);
            // An unknown service alone gives NotFound; under an unknown service the message says
            // "Unknown service" instead, as MistakesAnswerErrors checks.
            Assert.Equal(ErrorCode.NotFound, api.Get(new[] { "nosuch" }).Error.Code);

            String[] folder = NewFolder("mobilephotos");
            Assert.Contains(api.Enum(new[] { "mobilephotos" }, ItemType.Folder).Result, a => a.Id == folder[1]);
            Assert.Null(api.CreateFile(folder, "a.txt", new Byte[] { 1 }).Error);
            Assert.Equal(new[] { "a.txt" }, api.Enum(folder, ItemType.All).Result.Select(a => a.Id));
            Assert.Equal(ItemType.File, api.Get(folder.Concat(new[] { "a.txt" }).ToArray()).Result.Type);

            // a file made behind the service's back shows only once the cache is dropped
            File.WriteAllText(Path.Combine(LocalFolder(folder), "b.txt"), "b");
            Assert.Equal(new[] { "a.txt" }, api.Enum(folder, ItemType.All).Result.Select(a => a.Id));
            api.RemoveFromCache(folder);
            // After the drop FolderService reads the disk again and lists both files ordered by
            // name.
            Assert.Equal(new[] { "a.txt", "b.txt" }, api.Enum(folder, ItemType.All).Result.Select(a => a.Id));
            // With the Folder filter, FolderService's (Type & filter) test drops both files.
            Assert.Empty(api.Enum(folder, ItemType.Folder).Result);
        }

        [Fact]
        public void FileJobsAndTheirChanges()
        {
            // Ticks are taken before the folder is made, so its own Create is among the changes
            // checked at the end.
            Int64 start = DateTime.Now.Ticks;
            String[] folder = NewFolder();
            Byte[] one = Encoding.UTF8.GetBytes("one"), two = Encoding.UTF8.GetBytes("two"), three = Encoding.UTF8.GetBytes("three");
            String local = Path.GetTempFileName();
            File.WriteAllBytes(local, three);

            var byBytes = api.CreateFile(folder, "bytes.txt", one);
            var byPipe = api.Pipe_CreateFile(folder, "pipe.txt", Pipes.Serve(two));
            var byFile = api.File_CreateFile(folder, "file.txt", local);
            Assert.Equal("bytes.txt", byBytes.Result.Id);
            // 3 is the byte length of "two", sent over the pipe.
            Assert.Equal(3UL, byPipe.Result.Size);
            Assert.Null(byFile.Error);
            String[] a = folder.Concat(new[] { "bytes.txt" }).ToArray();
            String[] b = folder.Concat(new[] { "pipe.txt" }).ToArray();
            String[] c = folder.Concat(new[] { "file.txt" }).ToArray();

            Assert.Equal(two, api.GetFileStream(b, null).Result);
            Assert.Equal(three, Pipes.Read(api.Pipe_GetFileStream(c, null).Result));

            Assert.Null(api.UpdateFileStream(a, two, null).Error);
            Assert.Null(api.Pipe_UpdateFileStream(b, Pipes.Serve(three), null).Error);
            // c is rewritten from the same local file that made it, so its content stays "three";
            // only a and b are read back.
            Assert.Null(api.File_UpdateFileStream(c, local, null).Error);
            Assert.Equal(two, api.GetFileStream(a, null).Result);
            Assert.Equal(three, api.GetFileStream(b, null).Result);

            Assert.Null(api.Rename(a, "renamed.txt").Error);
            Assert.Null(api.Delete(c).Error);
            Assert.Equal(new[] { "pipe.txt", "renamed.txt" }, api.Enum(folder, ItemType.All).Result.Select(x => x.Id));

            String[] target = NewFolder();
            // FolderService's check needs the source to exist and the destination to be a folder
            // in the same service.
            Assert.Equal(true, api.CanCopy(b, target).Result);
            Assert.Null(api.Copy(b, target).Error);
            Assert.Equal(true, api.CanMove(b, target).Result);
            Assert.Null(api.Move(folder.Concat(new[] { "renamed.txt" }).ToArray(), target).Error);
            Assert.Equal(new[] { "pipe.txt", "renamed.txt" }, api.Enum(target, ItemType.All).Result.Select(x => x.Id));
            Assert.Equal(new[] { "pipe.txt" }, api.Enum(folder, ItemType.All).Result.Select(x => x.Id));

            // The query spans the whole "zonerama" service, so changes from other tests are
            // filtered out by the folder id at Path[1]; each change becomes
            // "Type:path-after-service", with ">Arg" when an argument is present, as in the Rename
            // entry.
            var changes = api.GetChanges(new[] { "zonerama" }, start, ItemType.All)
                .Where(x => x.Path[1] == folder[1] || x.Path[1] == target[1])
                .Select(x => x.ChangeType + ":" + String.Join("/", x.Path.Skip(1)) + (x.Arg != null ? ">" + x.Arg : "")).ToArray();
            // The copy shows as one Create at the target, while the move shows as a Delete at the
            // source followed by a Create at the target.
            Assert.Equal(new[]
            {
                "Create:" + folder[1],
                "Create:" + folder[1] + "/bytes.txt",
                "Create:" + folder[1] + "/pipe.txt",
                "Create:" + folder[1] + "/file.txt",
                "UpdateFileStream:" + folder[1] + "/bytes.txt",
                "UpdateFileStream:" + folder[1] + "/pipe.txt",
                "UpdateFileStream:" + folder[1] + "/file.txt",
                "Rename:" + folder[1] + "/bytes.txt>renamed.txt",
                "Delete:" + folder[1] + "/file.txt",
                "Create:" + target[1],
                "Create:" + target[1] + "/pipe.txt",
                "Delete:" + folder[1] + "/renamed.txt",
                "Create:" + target[1] + "/renamed.txt",
            }, changes);
            // Asking only for folder changes under the two folders is expected to give two in
            // total, as many as the folder Create entries above.
            Assert.Equal(2, api.GetChanges(folder, start, ItemType.Folder).Length + api.GetChanges(target, start, ItemType.Folder).Length);
            // Ticks taken now lie after every change, so nothing is returned.
            Assert.Empty(api.GetChanges(folder, DateTime.Now.Ticks, ItemType.All));
        }

        [Fact]
        public void SortingReordersAFolder()
        {
            Int64 start = DateTime.Now.Ticks;
            String[] folder = NewFolder();
            foreach (String name in new[] { "b", "a", "c" })
            {
                Assert.Null(api.CreateFile(folder, name, new Byte[0]).Error);
            }
            Assert.Equal(new[] { "Name", "ModifyTime" }, api.Get(folder).Result.AllowedOperations.SortKeys.Select(x => x.Key));
            // With no stored order, FolderService lists children by name whatever the creation
            // order.
            Assert.Equal(new[] { "a", "b", "c" }, api.Enum(folder, ItemType.All).Result.Select(x => x.Id));

            // The order is kept in FolderService's static Orders under the folder's local path, so
            // it holds for later Enum calls of every session; "Name" with true gives c, b, a.
            Assert.Null(api.SortByKey(folder, "Name", true).Error);
            var sorted = api.Enum(folder, ItemType.All).Result;
            Assert.Equal(new[] { "c", "b", "a" }, sorted.Select(x => x.Id));
            // Index is expected to number the items by their place in the sorted list, from 0.
            Assert.Equal(new UInt32[] { 0, 1, 2 }, sorted.Select(x => x.Index));
            Assert.Contains(api.GetChanges(folder, start, ItemType.All), x => x.ChangeType == ChangeType.Sort && x.Path.SequenceEqual(folder));

            // SortCustom replaces the stored order: a, c and b get ranks 0, 1 and 2, and any name
            // not listed would get rank 3 and follow in name order.
            Assert.Null(api.SortCustom(folder, new[] { "a", "c", "b" }).Error);
            Assert.Equal(new[] { "a", "c", "b" }, api.Enum(folder, ItemType.All).Result.Select(x => x.Id));
            // "Colour" is not among FolderService's sort keys, so it is refused before the stored
            // order is touched.
            Assert.Equal(ErrorCode.NotAllowed, api.SortByKey(folder, "Colour", false).Error.Code);
        }

        [Fact]
        public void ServiceIconAndTestService()
        {
            String icon = api.Get(new[] { "cloud" }).Result.Icons.Single().Id;
            Byte[] png = api.GetIconStream(icon).Result;
            // The first four bytes are the PNG file signature.
            Assert.Equal(new Byte[] { 0x89, (Byte)'P', (Byte)'N', (Byte)'G' }, png.Take(4));

            ITestService test = Hosts.Open(() => new ChannelFactory<ITestService>(Program.CreateBinding(), Hosts.TestAddress).CreateChannel(), a => a);
            Assert.Equal("You entered: 5", test.GetData(5));
            Assert.Equal("xSuffix", test.GetDataUsingDataContract(new CompositeType() { BoolValue = true, StringValue = "x" }).StringValue);
            Assert.Equal(5, test.Add(2, 3));
            ((IClientChannel)test).Close();
        }

        [Fact]
        public void MistakesAnswerErrors()
        {
            // Connect(null) skips SetAccessToken, so this session starts without a token.
            var anonymous = Hosts.Connect(null);
            var beforeToken = anonymous.Enum(new[] { "zonerama" }, ItemType.All);
            // Before a token is set a call fails with UnknownError naming AccessToken, and an
            // empty token is refused too.
            Assert.Equal(ErrorCode.UnknownError, beforeToken.Error.Code);
            Assert.Contains("AccessToken", beforeToken.Error.Message);
            Assert.NotNull(anonymous.SetAccessToken("").Error);

            var unknown = api.Get(new[] { "nosuch", "x" });
            Assert.Contains("Unknown service", unknown.Error.Message);

            String[] folder = NewFolder();
            String[] file = folder.Concat(new[] { "a.txt" }).ToArray();
            Assert.Null(api.CreateFile(folder, "a.txt", new Byte[0]).Error);
            // Moving or copying a file into the folder it already lies in is expected to be
            // refused.
            Assert.Equal(false, api.CanMove(file, folder).Result);
            Assert.Equal(ErrorCode.NotAllowed, api.Move(file, folder).Error.Code);
            Assert.Equal(ErrorCode.NotAllowed, api.Copy(file, folder).Error.Code);
            String[] other = NewFolder();
            Assert.Null(api.CreateFile(other, "b.txt", new Byte[0]).Error);
            // A destination that is a file, not a folder, fails FolderService's CanPlace, which
            // needs a folder there.
            Assert.Equal(ErrorCode.NotAllowed, api.Move(file, Helper.PathAdd(other, "b.txt")).Error.Code);
            Assert.Equal(ErrorCode.NotAllowed, api.Copy(file, Helper.PathAdd(other, "b.txt")).Error.Code);
            Assert.Equal(ErrorCode.NotFound, api.Get(folder.Concat(new[] { "none" }).ToArray()).Error.Code);
            // Folder services refuse transactions, unlike the cloud folder in CloudServiceTests.
            Assert.Equal(ErrorCode.NotAllowed, api.TRANS_IsSupport(folder).Error.Code);

            String local = Path.GetTempFileName();
            // FileShare.None keeps the file locked while this stream is open, so the service
            // cannot open the path and both calls are expected to answer SharingViolation.
            using (new FileStream(local, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal(ErrorCode.SharingViolation, api.File_CreateFile(folder, "locked.txt", local).Error.Code);
                Assert.Equal(ErrorCode.SharingViolation, api.File_UpdateFileStream(file, local, null).Error.Code);
            }
            ((IClientChannel)anonymous).Close();
        }

        [Fact]
        public void ClosedSessionCountsInstancesDown()
        {
            var session = Hosts.Connect();
            // Instances is read while this extra session is open; closing it should lower the
            // count.
            Int64 open = WcfApiService.Instances;
            ((IClientChannel)session).Close();
            // The count may drop only some time after Close, so it is polled every 50 ms, for at
            // most 100 tries or about 5 seconds.
            for (Int32 i = 0; i < 100 && WcfApiService.Instances >= open; i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(WcfApiService.Instances < open);
        }
    }
}
