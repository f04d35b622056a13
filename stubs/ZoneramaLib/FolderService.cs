// Stand-in for the storage services of ZoneramaLib (Zonerama, Mobile Photos, Facebook), which
// can't be had here: each keeps its items as files and folders under one folder of its own,
// below the folder named by the appSetting ZoneramaLibRoot (the temp folder by default).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using WcfServiceLibrary;

namespace ZoneramaLib
{
    public abstract class FolderService : IService
    {
        protected readonly String RootFolder;
        protected readonly String ServiceId;

        private static readonly String[] SortKeyNames = { "Name", "ModifyTime" };

        /// <summary>
        /// Each folder's order, by its local path, for every session while the back end runs; it
        /// reorders the children listed by name.
        /// </summary>
        private static readonly ConcurrentDictionary<String, Func<IEnumerable<FileSystemInfo>, IEnumerable<FileSystemInfo>>> Orders =
            new ConcurrentDictionary<String, Func<IEnumerable<FileSystemInfo>, IEnumerable<FileSystemInfo>>>();

        protected FolderService(String serviceId)
        {
            ServiceId = serviceId;
            RootFolder = Path.Combine(ConfigurationManager.AppSettings["ZoneramaLibRoot"] ?? Path.Combine(Path.GetTempPath(), "ZoneramaLib"), serviceId);
            Directory.CreateDirectory(RootFolder);
        }

        private String ToLocal(String[] path)
        {
            return Path.Combine(new String[] { RootFolder }.Concat(path ?? new String[0]).ToArray());
        }

        private static RenamingRule Rule(String name)
        {
            return new RenamingRule() { Name = name, MaxLength = 255, InvalidChars = Path.GetInvalidFileNameChars() };
        }

        private Item ToItem(FileSystemInfo info)
        {
            Boolean folder = info is DirectoryInfo;
            return new Item()
            {
                Id = info.Name,
                DisplayName = info.Name,
                Type = folder ? ItemType.Folder : ItemType.File,
                FileType = FileType.Unknown,
                Version = (UInt64)info.LastWriteTimeUtc.Ticks,
                Size = folder ? (UInt64)((DirectoryInfo)info).GetFileSystemInfos().Length : (UInt64)((FileInfo)info).Length,
                CreateTime = info.CreationTime,
                ModifyTime = info.LastWriteTime,
                AllowedOperations = new AllowedOperations()
                {
                    EnumFiles = folder,
                    EnumFolders = folder,
                    Delete = true,
                    UpdateStream = !folder,
                    CreateFolder = folder ? Rule(null) : null,
                    CreateFile = folder ? Rule(null) : null,
                    Rename = Rule(info.Name),
                    SortKeys = folder ? SortKeyNames.Select(a => new SortKey() { Key = a }).ToArray() : null
                }
            };
        }

        private FileSystemInfo Find(String[] path)
        {
            String local = ToLocal(path);
            if (Directory.Exists(local))
            {
                return new DirectoryInfo(local);
            }
            if (File.Exists(local))
            {
                return new FileInfo(local);
            }
            return null;
        }

        public Boolean IsValid()
        {
            return true;
        }

        public Response<Item> Get(String[] path)
        {
            FileSystemInfo info = Find(path);
            if (info == null)
            {
                return Response.NotFound;
            }
            return new Response<Item>() { Result = ToItem(info) };
        }

        public Response<Item[]> Enum(String[] path, ItemType filter)
        {
            DirectoryInfo folder = Find(path) as DirectoryInfo;
            if (folder == null)
            {
                return Response.NotFound;
            }
            IEnumerable<FileSystemInfo> children = folder.GetFileSystemInfos().OrderBy(a => a.Name);
            Func<IEnumerable<FileSystemInfo>, IEnumerable<FileSystemInfo>> order;
            if (Orders.TryGetValue(ToLocal(path), out order))
            {
                children = order(children);
            }
            return new Response<Item[]>()
            {
                Result = children.Select(ToItem).Where(a => (a.Type & filter) != 0).ToArray()
            };
        }

        public Response<Item> CreateFolder(String[] path, String name)
        {
            if (!(Find(path) is DirectoryInfo))
            {
                return Response.NotAllowed;
            }
            return new Response<Item>() { Result = ToItem(Directory.CreateDirectory(Path.Combine(ToLocal(path), name))) };
        }

        public Response<Item> CreateFile(String[] path, String name, Stream stream)
        {
            if (!(Find(path) is DirectoryInfo))
            {
                return Response.NotAllowed;
            }
            String local = Path.Combine(ToLocal(path), name);
            using (FileStream file = File.Create(local))
            {
                stream.CopyTo(file);
            }
            return new Response<Item>() { Result = ToItem(new FileInfo(local)) };
        }

        public Response Delete(String[] path)
        {
            FileSystemInfo info = Find(path);
            if (info == null)
            {
                return Response.NotFound;
            }
            if (info is DirectoryInfo)
            {
                ((DirectoryInfo)info).Delete(true);
            }
            else
            {
                info.Delete();
            }
            return Response.OK;
        }

        public Response Rename(String[] path, String name)
        {
            FileSystemInfo info = Find(path);
            if (info == null)
            {
                return Response.NotFound;
            }
            String target = Path.Combine(Path.GetDirectoryName(ToLocal(path)), name);
            if (info is DirectoryInfo)
            {
                Directory.Move(info.FullName, target);
            }
            else
            {
                File.Move(info.FullName, target);
            }
            return Response.OK;
        }

        public Response UpdateFileStream(String[] path, Stream stream, String name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                return Response.NotAllowed;
            }
            if (!(Find(path) is FileInfo))
            {
                return Response.NotFound;
            }
            using (FileStream file = File.Create(ToLocal(path)))
            {
                stream.CopyTo(file);
            }
            return Response.OK;
        }

        public Response<Stream> GetFileStream(String[] path, String name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                return Response.NotAllowed;
            }
            if (!(Find(path) is FileInfo))
            {
                return Response.NotFound;
            }
            return new Response<Stream>() { Result = File.OpenRead(ToLocal(path)) };
        }

        /// <summary>
        /// A move or copy stays inside this service and goes into a folder; dst is a whole path,
        /// service id first.
        /// </summary>
        private Boolean CanPlace(String[] src, String[] dst)
        {
            return dst != null && dst.Length > 0 && dst[0] == ServiceId && Find(src) != null && Find(Helper.PathForService(dst)) is DirectoryInfo;
        }

        public Response CanMove(String[] src, String[] dst)
        {
            return new Response() { Result = CanPlace(src, dst) };
        }

        public Response CanCopy(String[] src, String[] dst)
        {
            return new Response() { Result = CanPlace(src, dst) };
        }

        public Response Move(String[] src, String[] dst)
        {
            if (!CanPlace(src, dst))
            {
                return Response.NotAllowed;
            }
            FileSystemInfo info = Find(src);
            String target = Path.Combine(ToLocal(Helper.PathForService(dst)), info.Name);
            if (info is DirectoryInfo)
            {
                Directory.Move(info.FullName, target);
            }
            else
            {
                File.Move(info.FullName, target);
            }
            return new Response() { Result = Helper.PathAdd(dst, info.Name) };
        }

        public Response Copy(String[] src, String[] dst)
        {
            if (!CanPlace(src, dst))
            {
                return Response.NotAllowed;
            }
            FileSystemInfo info = Find(src);
            CopyTo(info, Path.Combine(ToLocal(Helper.PathForService(dst)), info.Name));
            return new Response() { Result = Helper.PathAdd(dst, info.Name) };
        }

        private static void CopyTo(FileSystemInfo info, String target)
        {
            if (info is FileInfo)
            {
                ((FileInfo)info).CopyTo(target);
                return;
            }
            Directory.CreateDirectory(target);
            foreach (FileSystemInfo child in ((DirectoryInfo)info).GetFileSystemInfos())
            {
                CopyTo(child, Path.Combine(target, child.Name));
            }
        }

        /// <summary>
        /// The ids first, in their order, then the other children by name.
        /// </summary>
        public Response SortCustom(String[] path, String[] id)
        {
            if (!(Find(path) is DirectoryInfo))
            {
                return Response.NotAllowed;
            }
            Orders[ToLocal(path)] = children => children.OrderBy(a => { Int32 i = Array.IndexOf(id, a.Name); return i < 0 ? id.Length : i; });
            return Response.OK;
        }

        public Response SortByKey(String[] path, String key, Boolean descOrNewToBegin)
        {
            if (!(Find(path) is DirectoryInfo) || !SortKeyNames.Contains(key))
            {
                return Response.NotAllowed;
            }
            Func<FileSystemInfo, Object> by = key == "Name" ? (Func<FileSystemInfo, Object>)(a => a.Name) : a => a.LastWriteTime;
            Orders[ToLocal(path)] = children => descOrNewToBegin ? children.OrderByDescending(by) : children.OrderBy(by);
            return Response.OK;
        }

        public Response<Stream> GetImage(String[] path, Int32 width, Int32 height) { return Response.NotAllowed; }

        public Response UpdateImage(String[] path, Stream stream) { return Response.NotAllowed; }

        public Response CallCustomOp(String[] path, String name, ChangeList changes) { return Response.NotAllowed; }

        public Response DeleteAltStream(String[] path, String name) { return Response.NotAllowed; }

        public Response OnError(Exception error, String[] path) { return null; }
    }
}
