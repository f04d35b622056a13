/*
 * Static helpers for the service's virtual tree and for I/O. The tree starts at Root, whose
 * children are the fixed Services items. A path is an array of ids whose first element names the
 * service, and the Path methods build and compare such arrays, mostly treating null as the empty
 * root path. The rest reads streams and embedded resources into byte arrays, downloads from URLs,
 * and uploads a stream in fixed-size chunks with an offset on each request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

namespace WcfServiceLibrary
{
    public static class Helper
    {
        /// <summary>
        /// Exceptions from the action propagate after the monitor is released.
        /// </summary>
        public static void Lock(Object obj, Action action)
        {
            lock (obj)
            {
                action();
            }
        }

        public static readonly Item Root = new Item() { Id = "root", DisplayName = "Root", Type = ItemType.Root };

        /// <summary>
        /// The Is checks below pick a service by its position in this array, so reordering it
        /// changes which check matches which id.
        /// </summary>
        public static readonly Item[] Services = new Item[]
        {
            ServiceItem("zonerama", "Zonerama"),
            ServiceItem("mobilephotos", "Mobile Photos"),
            ServiceItem("facebook", "Facebook"),
            ServiceItem("cloud", "Cloud")
        };

        private static Item ServiceItem(String id, String name)
        {
            // Each service's icon id is "resx:" plus its id plus ".png", e.g. "resx:cloud.png";
            // only listing folders and files is allowed.
            return new Item()
            {
                Id = id,
                DisplayName = name,
                Type = ItemType.Service,
                Icons = new Icon[] { new Icon() { Id = "resx:" + id + ".png" } },
                AllowedOperations = new AllowedOperations() { EnumFolders = true, EnumFiles = true }
            };
        }

        public static Boolean IsRoot(String[] path)
        {
            return path == null || path.Length == 0;
        }

        private static Boolean IsService(String[] path, Int32 index)
        {
            // Only the first element is compared, so ["cloud"] and ["cloud","x"] both count as
            // that service.
            return !IsRoot(path) && path[0] == Services[index].Id;
        }

        public static Boolean IsZonerama(String[] path) { return IsService(path, 0); }

        public static Boolean IsMobilePhotos(String[] path) { return IsService(path, 1); }

        public static Boolean IsFacebook(String[] path) { return IsService(path, 2); }

        public static Boolean IsCloud(String[] path) { return IsService(path, 3); }

        public static String[] PathForService(String[] path)
        {
            // Drops the service id: ["cloud","a","b"] becomes ["a","b"]. Unlike the other Path
            // methods it does not accept null.
            return path.Skip(1).ToArray();
        }

        public static String[] PathAdd(String[] path, String id)
        {
            // ["a"] plus "b" gives ["a","b"]; a null path counts as empty, and a new array is
            // always returned.
            return (path ?? new String[0]).Concat(new String[] { id }).ToArray();
        }

        public static String[] PathInsert(String[] path, String id, Int32 index)
        {
            List<String> list = new List<String>(path ?? new String[0]);
            // index must be between 0 and the path's length, or List.Insert throws.
            list.Insert(index, id);
            return list.ToArray();
        }

        public static String[] PathParent(String[] path)
        {
            // ["a","b"] gives ["a"]; the root's parent is the root itself, an empty array.
            return IsRoot(path) ? new String[0] : path.Take(path.Length - 1).ToArray();
        }

        public static Boolean PathCompare(String[] a, String[] b)
        {
            // null and empty compare equal, so both mean the root.
            return (a ?? new String[0]).SequenceEqual(b ?? new String[0]);
        }

        public static String FormatPath(String[] path)
        {
            // ["a","b"] gives "/a/b" and an empty path gives "/", while null is shown as "<null>".
            return path == null ? "<null>" : "/" + String.Join("/", path);
        }

        public static void Validate(Item item)
        {
            if (item == null || String.IsNullOrEmpty(item.Id))
            {
                throw new Exception("The service returned an item without an id.");
            }
        }

        public static Byte[] StreamToArray(Stream stream)
        {
            // Disposes the stream passed in, so the caller hands it over.
            using (stream)
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public static Byte[] ResxGetBytes(String name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                // name must be the full manifest resource name; any other name yields null, which
                // is reported as not found.
                if (stream == null)
                {
                    throw new Exception(String.Format("Resource {0} not found.", name));
                }
                return StreamToArray(stream);
            }
        }

        public static Byte[] Download(String url)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadData(url);
            }
        }

        public static Stream OpenStreamUrl(String url, CookieContainer cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            // The caller owns the returned stream; an HTTP error status makes GetResponse throw a
            // WebException.
            return request.GetResponse().GetResponseStream();
        }

        /// <summary>
        /// One MiB per upload request.
        /// </summary>
        public const Int32 UploadChunkSize = 1024 * 1024;

        /// <summary>
        /// POSTs the stream in chunks, each to url + "&amp;offset=" + the bytes sent before it, and
        /// hands the body of the last answer to the callback.
        /// </summary>
        public static Object UploadOffset(String url, CookieContainer cookies, Stream stream, Func<Byte[], Object> callback)
        {
            // Each request appends "&offset=", so url must already carry a query string.
            Byte[] buffer = new Byte[UploadChunkSize];
            Byte[] answer = null;
            Int64 offset = 0;
            Int32 length;
            do
            {
                length = 0;
                Int32 read;
                // Read may return fewer bytes than asked, so this loop fills the whole buffer
                // unless the stream ends.
                while (length < buffer.Length && (read = stream.Read(buffer, length, buffer.Length - length)) > 0)
                {
                    length += read;
                }
                // An empty stream still sends one empty POST at offset 0, so the callback always
                // gets an answer. A zero read after earlier chunks means the previous full chunk
                // was the last.
                if (length == 0 && offset > 0)
                {
                    break;
                }

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "&offset=" + offset);
                request.Method = "POST";
                request.CookieContainer = cookies;
                request.ContentLength = length;
                using (Stream body = request.GetRequestStream())
                {
                    body.Write(buffer, 0, length);
                }
                using (WebResponse response = request.GetResponse())
                {
                    answer = StreamToArray(response.GetResponseStream());
                }
                // For 2.5 MiB the posts go to offsets 0, 1048576 and 2097152, the last one with
                // 524288 bytes, and that short chunk ends the loop. For exactly 2 MiB the third
                // read returns 0 and no third post is sent.
                offset += length;
            } while (length == buffer.Length);
            // Only the last answer's body reaches the callback; earlier bodies are read and
            // discarded.
            return callback(answer);
        }
    }
}
