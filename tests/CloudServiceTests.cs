/*
 * Exercises CloudService end to end by calling WcfApiService over a net.tcp session that Hosts
 * opens, against the Cloud server Hosts starts once in this process. Every test works under the
 * single account the "cloud" service lists, so paths run service id, account id, folder id, item
 * id. Each test makes a fresh folder through NewFolder. Files go up three ways (byte array, a pipe
 * served by Pipes.Serve, a local file path) and come back as bytes or through Pipes.Read. Tests
 * take DateTime.Now ticks before acting and then ask GetChanges for what was recorded since.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using WcfServiceLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// CloudService's jobs through a real net.tcp session to WcfApiService, on the Cloud stand-in.
    /// </summary>
    public class CloudServiceTests : IDisposable
    {
        private readonly IWcfApiService api = Hosts.Connect();
        private readonly String[] account;

        public CloudServiceTests()
        {
            // Single() makes the constructor, and so every test in the class, fail unless the
            // "cloud" service lists exactly one account.
            var root = api.Enum(new[] { "cloud" }, ItemType.All);
            Assert.Null(root.Error);
            // Paths are made of ids, not display names, so folder[2] below is a folder's id and a
            // file's id sits at index 3.
            account = new[] { "cloud", root.Result.Single().Id };
        }

        public void Dispose()
        {
            ((IClientChannel)api).Close();
        }

        private String[] NewFolder()
        {
            var r = api.CreateFolder(account, Hosts.NewFolderName());
            Assert.Null(r.Error);
            // The returned Id is appended, not the requested name, since paths address items by
            // id.
            return Helper.PathAdd(account, r.Result.Id);
        }

        private String[] NewFile(String[] folder, Byte[] content)
        {
            var r = api.CreateFile(folder, "file.txt", content);
            Assert.Null(r.Error);
            return Helper.PathAdd(folder, r.Result.Id);
        }

        private static Byte[] Bytes(String text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        [Fact]
        public void BrowseCreateReadRenameDeleteMoveCopy()
        {
            // Ticks are taken before anything is made, so the GetChanges query at the end covers
            // every change of this test.
            Int64 start = DateTime.Now.Ticks;
            String[] folder = NewFolder();
            Assert.Equal(ItemType.Folder, api.Get(folder).Result.Type);
            Assert.Contains(api.Enum(account, ItemType.Folder).Result, a => a.Id == folder[2]);

            // GetTempFileName creates an empty file; it is filled so File_CreateFile has content
            // to read from disk.
            String local = Path.GetTempFileName();
            File.WriteAllBytes(local, Bytes("by file"));
            String[] byBytes = NewFile(folder, Bytes("by bytes"));
            String[] byPipe = Helper.PathAdd(folder, api.Pipe_CreateFile(folder, "pipe.txt", Pipes.Serve(Bytes("by pipe"))).Result.Id);
            String[] byFile = Helper.PathAdd(folder, api.File_CreateFile(folder, "local.txt", local).Result.Id);
            foreach (var pair in new[] { Tuple.Create(byBytes, "by bytes"), Tuple.Create(byPipe, "by pipe"), Tuple.Create(byFile, "by file") })
            {
                // Each file is read back both as a byte array and through a pipe whose name the
                // service returns, so all three upload ways must store the same bytes.
                Assert.Equal(Bytes(pair.Item2), api.GetFileStream(pair.Item1, null).Result);
                Assert.Equal(Bytes(pair.Item2), Pipes.Read(api.Pipe_GetFileStream(pair.Item1, null).Result));
            }
            // Sorting the display names makes the check independent of the order Enum returns.
            Assert.Equal(new[] { "file.txt", "local.txt", "pipe.txt" }, api.Enum(folder, ItemType.File).Result.Select(a => a.DisplayName).OrderBy(a => a));

            // The same id-based path still finds the item after the rename, now with the new
            // display name, so the id is expected to survive a rename.
            Assert.Null(api.Rename(byBytes, "renamed.txt").Error);
            Assert.Equal("renamed.txt", api.Get(byBytes).Result.DisplayName);
            Assert.Null(api.Delete(byFile).Error);
            Assert.NotNull(api.Get(byFile).Error);

            String[] target = NewFolder();
            // Move and Copy take the destination folder's whole path; afterwards the moved file is
            // gone from the first folder while the copied one is in both.
            Assert.Null(api.Move(byPipe, target).Error);
            Assert.Null(api.Copy(byBytes, target).Error);
            Assert.Equal(new[] { "pipe.txt", "renamed.txt" }, api.Enum(target, ItemType.All).Result.Select(a => a.DisplayName).OrderBy(a => a));
            Assert.Equal(new[] { "renamed.txt" }, api.Enum(folder, ItemType.All).Result.Select(a => a.DisplayName));

            // File creations under target since start: the move and the copy are each expected as
            // one Create, in that order.
            var created = api.GetChanges(target, start, ItemType.File).Where(a => a.ChangeType == ChangeType.Create).ToArray();
            Assert.Equal(2, created.Length);
            // The moved file keeps its id, so its new path is target plus byPipe[3]; the copy's
            // path is not predicted and is checked only by reading its content.
            Assert.Equal(Helper.PathAdd(target, byPipe[3]), created[0].Path);
            Assert.Equal(Bytes("by bytes"), api.GetFileStream(created[1].Path, null).Result);
        }

        [Fact]
        public void StreamsAndImages()
        {
            String[] file = NewFile(NewFolder(), Bytes("content"));
            Assert.Null(api.UpdateFileStream(file, Bytes("new content"), null).Error);
            // A non-empty name writes an alternate stream "side"; null writes the main content,
            // which is then shown to be untouched.
            Assert.Null(api.UpdateFileStream(file, Bytes("alt"), "side").Error);
            Assert.Equal(Bytes("new content"), api.GetFileStream(file, null).Result);
            Assert.Equal(Bytes("alt"), api.GetFileStream(file, "side").Result);
            Assert.Equal("side", api.Get(file).Result.AltStreams.Single().Name);
            Assert.Null(api.DeleteAltStream(file, "side").Error);
            // The item is dropped from the cache before Get, so the check sees the deleted stream
            // and not an earlier answer.
            api.RemoveFromCache(file);
            Assert.Null(api.Get(file).Result.AltStreams);

            Assert.Equal(ErrorCode.NotAllowed, api.GetImage(file, 100, 100).Error.Code);
            Assert.Null(api.Pipe_UpdateImage(file, Pipes.Serve(Bytes("image"))).Error);
            // Once set, the image comes back byte for byte at the size asked, and the item's
            // FileType is expected to become Bitmap.
            Assert.Equal(Bytes("image"), api.GetImage(file, 100, 100).Result);
            Assert.Equal(Bytes("image"), Pipes.Read(api.Pipe_GetImage(file, 100, 100).Result));
            Assert.Equal(FileType.Bitmap, api.Get(file).Result.FileType);
        }

        [Fact]
        public void TransactionsCommitAndRollBack()
        {
            // The folder is made before start, so its own creation stays outside the change
            // queries below.
            String[] folder = NewFolder();
            Int64 start = DateTime.Now.Ticks;
            Assert.Null(api.TRANS_IsSupport(folder).Error);

            // TRANS_CreateFile returns both the pending item and the path that later calls of the
            // transaction use.
            var created = api.TRANS_CreateFile(folder, "new.txt", Pipes.Serve(Bytes("new")));
            String[] path = created.Result.Path;
            Assert.Equal(Helper.PathAdd(folder, created.Result.Item.Id), path);
            Assert.Null(api.TRANS_UpdateImage(path, Pipes.Serve(Bytes("image"))).Error);
            Assert.Null(api.TRANS_UpdateFileStream(path, Pipes.Serve(Bytes("alt")), "side").Error);
            Assert.Null(api.TRANS_DeleteAltStream(path, "side").Error);
            // Until commit nothing shows: the folder lists no item and no change is recorded.
            Assert.Empty(api.Enum(folder, ItemType.All).Result);
            Assert.Empty(api.GetChanges(folder, start, ItemType.All));
            Assert.Equal(path.Last(), api.TRANS_Commit(path).Result.Id);
            Assert.Equal(new[] { path.Last() }, api.Enum(folder, ItemType.All).Result.Select(a => a.Id));
            // The four staged steps are recorded in order only at commit; the alt stream write and
            // its deletion both appear as UpdateFileStream.
            Assert.Equal(new[] { ChangeType.Create, ChangeType.UpdateImage, ChangeType.UpdateFileStream, ChangeType.UpdateFileStream },
                api.GetChanges(folder, start, ItemType.All).Select(a => a.ChangeType).ToArray());
            Assert.Equal(Bytes("image"), api.GetImage(path, 10, 10).Result);

            start = DateTime.Now.Ticks;
            var update = api.TRANS_UpdateFile(path);
            Assert.Null(api.TRANS_UpdateFileStream(update.Result.Path, Pipes.Serve(Bytes("changed")), null).Error);
            // The old content stays readable and no change exists until the commit swaps in
            // "changed" and records exactly one change.
            Assert.Equal(Bytes("new"), api.GetFileStream(path, null).Result);
            Assert.Empty(api.GetChanges(folder, start, ItemType.All));
            Assert.Equal(path.Last(), api.TRANS_Commit(update.Result.Path).Result.Id);
            Assert.Equal(Bytes("changed"), api.GetFileStream(path, null).Result);
            Assert.Single(api.GetChanges(folder, start, ItemType.All));

            // A rolled-back creation leaves the folder listing only the first file, its path
            // answers an error, and the change count since start stays at one.
            var dropped = api.TRANS_CreateFile(folder, "dropped.txt", Pipes.Serve(Bytes("x")));
            Assert.Null(api.TRANS_Rollback(dropped.Result.Path).Error);
            Assert.Equal(new[] { path.Last() }, api.Enum(folder, ItemType.All).Result.Select(a => a.Id));
            Assert.NotNull(api.Get(dropped.Result.Path).Error);
            Assert.Single(api.GetChanges(folder, start, ItemType.All));
        }

        [Fact]
        public void MistakesAnswerErrors()
        {
            String[] folder = NewFolder();
            String[] file = NewFile(folder, Bytes("x"));
            // Another account id under "cloud" answers InvalidAccount, not NotFound.
            Assert.Equal(ErrorCode.InvalidAccount, api.Get(new[] { "cloud", "someone-else", folder[2] }).Error.Code);
            Assert.Equal(ErrorCode.NotAllowed, api.CreateFile(file, "inner.txt", Bytes("x")).Error.Code);
            // The lower-case key "name" is expected to be refused.
            Assert.Equal(ErrorCode.NotAllowed, api.SortByKey(folder, "name", false).Error.Code);
            Assert.Equal(ErrorCode.NotAllowed, api.CallCustomOp(folder, "any").Error.Code);
            // Committing a path no transaction opened answers UnknownError.
            Assert.Equal(ErrorCode.UnknownError, api.TRANS_Commit(Helper.PathAdd(folder, "unknown")).Error.Code);
        }
    }
}
