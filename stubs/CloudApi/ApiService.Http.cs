// A stand-in for the Cloud storage server that CloudService talks to, which can't be had here.
// The HTTP side of the store: what CloudServer's listener reads and writes.
using System;
using System.Collections.Generic;
using WcfServiceLibrary.Cloud;

namespace CloudApi
{
    public partial class ApiService
    {
        /// <summary>
        /// GET stream (empty name: the content, else that alternate stream) or image.
        /// Null when the item or stream is unknown.
        /// </summary>
        internal byte[] Read(string token, string kind, string id, string name)
        {
            lock (sync)
            {
                Node n = Account(token).Find(id);
                if (n == null) return null;
                if (kind == "image") return n.Image;
                if (kind != "stream" || n.IsFolder) return null;
                if (string.IsNullOrEmpty(name)) return n.Content;
                byte[] data;
                return n.Streams.TryGetValue(name, out data) ? data : null;
            }
        }

        /// <summary>
        /// POST upload, stream or image: writes one chunk at its offset and returns the item's id.
        /// Throws with the message for {"Error":…}.
        /// </summary>
        internal string Write(string token, string kind, Dictionary<string, string> query, long offset, byte[] body)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                string session = CloudServer.Get(query, "Session") ?? "";
                Node n;
                if (kind == "upload")
                {
                    string id;
                    if (offset == 0)
                    {
                        string parentId = CloudServer.Get(query, "parentId");
                        Node parent = acc.Find(parentId);
                        if (parent == null) throw new Exception("Parent not found: " + parentId);
                        if (!parent.IsFolder) throw new Exception("Parent is not a folder: " + parentId);
                        string name = CloudServer.Get(query, "name");
                        if (string.IsNullOrEmpty(name)) throw new Exception("Empty name.");
                        bool temp = string.Equals(CloudServer.Get(query, "temp"), "True", StringComparison.OrdinalIgnoreCase);
                        n = acc.Add(new Node() { Name = name, ParentId = parentId, Temp = temp, Content = body });
                        acc.Sessions[session] = n.Id;
                        return n.Id;
                    }
                    if (!acc.Sessions.TryGetValue(session, out id) || (n = acc.Find(id)) == null)
                    {
                        throw new Exception("Unknown upload session: " + session);
                    }
                    n.Content = WriteAt(n.Content, offset, body);
                }
                else
                {
                    string id = CloudServer.Get(query, "id");
                    n = acc.Find(id);
                    if (n == null) throw new Exception("Item not found: " + id);
                    if (kind == "image")
                    {
                        n.Image = WriteAt(offset == 0 ? null : n.Image, offset, body);
                    }
                    else if (kind == "stream")
                    {
                        if (n.IsFolder) throw new Exception("Not a file: " + id);
                        string name = CloudServer.Get(query, "name");
                        if (string.IsNullOrEmpty(name))
                        {
                            n.Content = WriteAt(offset == 0 ? null : n.Content, offset, body);
                        }
                        else
                        {
                            byte[] old;
                            n.Streams.TryGetValue(name, out old);
                            n.Streams[name] = WriteAt(offset == 0 ? null : old, offset, body);
                        }
                    }
                    else
                    {
                        throw new Exception("Unknown URL: " + kind);
                    }
                }
                n.Changed = DateTime.UtcNow;
                return n.Id;
            }
        }

        /// <summary>A new array: data (or nothing) with body written at offset. Arrays are never changed in place.</summary>
        private static byte[] WriteAt(byte[] data, long offset, byte[] body)
        {
            data = data ?? new byte[0];
            if (offset < 0) throw new Exception("Negative offset.");
            byte[] result = new byte[Math.Max(data.Length, offset + body.Length)];
            Buffer.BlockCopy(data, 0, result, 0, data.Length);
            Buffer.BlockCopy(body, 0, result, (int)offset, body.Length);
            return result;
        }
    }
}
