// A stand-in for the Cloud storage server that CloudService talks to, which can't be had here.
// The WCF side: the operations of Cloud.IApi that CloudService calls, on an in-memory store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WcfServiceLibrary.Cloud;

namespace CloudApi
{
    /// <summary>
    /// The server side of Cloud.IApi: only the sync operations CloudService calls, under the
    /// contract name IApi and the default namespace, so the actions are http://tempuri.org/IApi/….
    /// </summary>
    [ServiceContract(Name = "IApi")]
    public interface IServerApi
    {
        [OperationContract] ResponseOfConfigjHTZV7no GetConfig(string token);
        [OperationContract] ResponseOfAccountjHTZV7no GetAccount(string token);
        [OperationContract] ResponseOfItemjHTZV7no GetRoot(string token);
        [OperationContract] ResponseOfItemjHTZV7no Get(string token, string id);
        [OperationContract] ResponseOfArrayOfItemjHTZV7no Enum(string token, string id, ItemType filter);
        [OperationContract] ResponseOfItemjHTZV7no CreateFolder(string token, string parentId, string name);
        [OperationContract] EmptyResponse Delete(string token, string id);
        [OperationContract] EmptyResponse DeleteAltStream(string token, string id, string name);
        [OperationContract] EmptyResponse Rename(string token, string id, string name);
        [OperationContract] EmptyResponse Move(string token, string id, string destId);
        [OperationContract] ResponseOfItemjHTZV7no Copy(string token, string id, string destId);
        [OperationContract] ResponseOfItemjHTZV7no CreateTemp(string token, string id);
        [OperationContract] ResponseOfItemjHTZV7no CommitTemp(string token, string id);
        [OperationContract] Response RollbackTemp(string token, string id);
    }

    /// <summary>One stored file or folder.</summary>
    internal class Node
    {
        public string Id, Name, ParentId;
        public bool IsFolder, Temp;
        /// <summary>For a temporary copy, the id of its original; null for a new temporary file.</summary>
        public string OriginalId;
        public DateTime Created, Changed;
        public byte[] Content = new byte[0];
        public Dictionary<string, byte[]> Streams = new Dictionary<string, byte[]>();
        public byte[] Image;
    }

    /// <summary>The items of one token; the account and its root folder appear on first use.</summary>
    internal class AccountData
    {
        public string Id = NewId();
        public Node Root;
        public Dictionary<string, Node> Nodes = new Dictionary<string, Node>();
        /// <summary>Upload session -> id of the file its first chunk created.</summary>
        public Dictionary<string, string> Sessions = new Dictionary<string, string>();

        public static string NewId() { return Guid.NewGuid().ToString("N"); }

        public Node Find(string id) { Node n; return id != null && Nodes.TryGetValue(id, out n) ? n : null; }

        public IEnumerable<Node> Children(string id) { return Nodes.Values.Where(n => n.ParentId == id && !n.Temp).ToList(); }

        public Node Add(Node n) { n.Id = NewId(); n.Created = n.Changed = DateTime.UtcNow; Nodes[n.Id] = n; return n; }

        /// <summary>True when id is ancestorId or lies below it.</summary>
        public bool IsWithin(string id, string ancestorId)
        {
            for (Node n = Find(id); n != null; n = Find(n.ParentId))
            {
                if (n.Id == ancestorId) return true;
            }
            return false;
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class ApiService : IServerApi
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, AccountData> accounts = new Dictionary<string, AccountData>();
        private readonly string serviceUrl, httpPrefix;

        public ApiService(string serviceUrl, string httpPrefix)
        {
            this.serviceUrl = serviceUrl;
            this.httpPrefix = httpPrefix.EndsWith("/") ? httpPrefix : httpPrefix + "/";
        }

        internal object Sync { get { return sync; } }

        /// <summary>The account of a token, made with its root folder on first use. Call under the lock.</summary>
        internal AccountData Account(string token)
        {
            token = token ?? "";
            AccountData acc;
            if (!accounts.TryGetValue(token, out acc))
            {
                acc = new AccountData();
                acc.Root = acc.Add(new Node() { Name = "Cloud", IsFolder = true });
                accounts[token] = acc;
            }
            return acc;
        }

        internal static T Fail<T>(ErrorCode code, string message) where T : Response, new()
        {
            return new T() { Error = new Error() { Code = code, Message = message } };
        }

        private static T NotFound<T>(string id) where T : Response, new()
        {
            return Fail<T>(ErrorCode.NotFound, "Item not found: " + id);
        }

        internal static Item ToItem(AccountData acc, Node n)
        {
            Item item = new Item()
            {
                Id = n.Id,
                Name = n.Name,
                Type = n.IsFolder ? ItemType.Folder : ItemType.File,
                Created = n.Created,
                Changed = n.Changed,
                Size = n.IsFolder ? 0 : n.Content.Length
            };
            if (n.IsFolder)
            {
                item.Folder = new Folder() { Count = acc.Children(n.Id).Count() };
            }
            else
            {
                item.File = new File()
                {
                    AltStreams = n.Streams.Count == 0 ? null
                        : n.Streams.Select(s => new AltStream() { Name = s.Key, Size = s.Value.Length }).ToArray()
                };
            }
            if (n.Image != null)
            {
                item.Image = new Image();
            }
            return item;
        }

        private ResponseOfItemjHTZV7no ItemResponse(AccountData acc, Node n)
        {
            return new ResponseOfItemjHTZV7no() { Object = ToItem(acc, n) };
        }

        public ResponseOfConfigjHTZV7no GetConfig(string token)
        {
            string t = "?token=" + Uri.EscapeDataString(token ?? "");
            lock (sync)
            {
                Account(token);
            }
            return new ResponseOfConfigjHTZV7no()
            {
                Object = new Config()
                {
                    ServiceUrl = serviceUrl,
                    CreateFileUrl = httpPrefix + "upload" + t,
                    StreamUrl = httpPrefix + "stream" + t,
                    ImageUrl = httpPrefix + "image" + t
                }
            };
        }

        public ResponseOfAccountjHTZV7no GetAccount(string token)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                return new ResponseOfAccountjHTZV7no() { Object = new Account() { Id = acc.Id, Root = ToItem(acc, acc.Root) } };
            }
        }

        public ResponseOfItemjHTZV7no GetRoot(string token)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                return ItemResponse(acc, acc.Root);
            }
        }

        public ResponseOfItemjHTZV7no Get(string token, string id)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id);
                return n == null ? NotFound<ResponseOfItemjHTZV7no>(id) : ItemResponse(acc, n);
            }
        }

        public ResponseOfArrayOfItemjHTZV7no Enum(string token, string id, ItemType filter)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id);
                if (n == null) return NotFound<ResponseOfArrayOfItemjHTZV7no>(id);
                if (!n.IsFolder) return Fail<ResponseOfArrayOfItemjHTZV7no>(ErrorCode.NotAllowed, "Not a folder: " + id);
                return new ResponseOfArrayOfItemjHTZV7no()
                {
                    Object = acc.Children(id)
                        .Where(c => ((c.IsFolder ? ItemType.Folder : ItemType.File) & filter) != 0)
                        .Select(c => ToItem(acc, c)).ToArray()
                };
            }
        }

        public ResponseOfItemjHTZV7no CreateFolder(string token, string parentId, string name)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node parent = acc.Find(parentId);
                if (parent == null) return NotFound<ResponseOfItemjHTZV7no>(parentId);
                if (!parent.IsFolder) return Fail<ResponseOfItemjHTZV7no>(ErrorCode.NotAllowed, "Not a folder: " + parentId);
                Node n = acc.Add(new Node() { Name = name, IsFolder = true, ParentId = parentId });
                parent.Changed = n.Created;
                return ItemResponse(acc, n);
            }
        }

        public EmptyResponse Delete(string token, string id)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id);
                if (n == null) return NotFound<EmptyResponse>(id);
                if (n == acc.Root) return Fail<EmptyResponse>(ErrorCode.NotAllowed, "The root folder can't be deleted.");
                foreach (Node d in acc.Nodes.Values.Where(d => acc.IsWithin(d.Id, id)).ToList())
                {
                    acc.Nodes.Remove(d.Id);
                }
                return new EmptyResponse();
            }
        }

        public EmptyResponse DeleteAltStream(string token, string id, string name)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id);
                if (n == null) return NotFound<EmptyResponse>(id);
                if (name == null || !n.Streams.Remove(name)) return Fail<EmptyResponse>(ErrorCode.NotFound, "Stream not found: " + name);
                n.Changed = DateTime.UtcNow;
                return new EmptyResponse();
            }
        }

        public EmptyResponse Rename(string token, string id, string name)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id);
                if (n == null) return NotFound<EmptyResponse>(id);
                if (string.IsNullOrEmpty(name)) return Fail<EmptyResponse>(ErrorCode.NotAllowed, "Empty name.");
                n.Name = name;
                n.Changed = DateTime.UtcNow;
                return new EmptyResponse();
            }
        }

        public EmptyResponse Move(string token, string id, string destId)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id), dest = acc.Find(destId);
                if (n == null) return NotFound<EmptyResponse>(id);
                if (dest == null) return NotFound<EmptyResponse>(destId);
                if (!dest.IsFolder || n == acc.Root || acc.IsWithin(destId, id))
                {
                    return Fail<EmptyResponse>(ErrorCode.NotAllowed, "Can't move " + id + " into " + destId);
                }
                n.ParentId = destId;
                return new EmptyResponse();
            }
        }

        public ResponseOfItemjHTZV7no Copy(string token, string id, string destId)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id), dest = acc.Find(destId);
                if (n == null) return NotFound<ResponseOfItemjHTZV7no>(id);
                if (dest == null) return NotFound<ResponseOfItemjHTZV7no>(destId);
                if (!dest.IsFolder || acc.IsWithin(destId, id))
                {
                    return Fail<ResponseOfItemjHTZV7no>(ErrorCode.NotAllowed, "Can't copy " + id + " into " + destId);
                }
                return ItemResponse(acc, CopyTree(acc, n, destId));
            }
        }

        private static Node Clone(Node src, string parentId)
        {
            return new Node()
            {
                Name = src.Name,
                IsFolder = src.IsFolder,
                ParentId = parentId,
                Content = src.Content,
                Streams = new Dictionary<string, byte[]>(src.Streams),
                Image = src.Image
            };
        }

        private static Node CopyTree(AccountData acc, Node src, string parentId)
        {
            Node copy = acc.Add(Clone(src, parentId));
            foreach (Node child in acc.Children(src.Id))
            {
                CopyTree(acc, child, copy.Id);
            }
            return copy;
        }

        public ResponseOfItemjHTZV7no CreateTemp(string token, string id)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node n = acc.Find(id);
                if (n == null) return NotFound<ResponseOfItemjHTZV7no>(id);
                if (n.IsFolder) return Fail<ResponseOfItemjHTZV7no>(ErrorCode.NotAllowed, "Not a file: " + id);
                Node temp = acc.Add(Clone(n, n.ParentId));
                temp.Temp = true;
                temp.OriginalId = n.Id;
                return ItemResponse(acc, temp);
            }
        }

        public ResponseOfItemjHTZV7no CommitTemp(string token, string id)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node temp = acc.Find(id);
                if (temp == null || !temp.Temp) return NotFound<ResponseOfItemjHTZV7no>(id);
                if (temp.OriginalId == null)
                {
                    temp.Temp = false;
                    return ItemResponse(acc, temp);
                }
                Node original = acc.Find(temp.OriginalId);
                if (original == null) return NotFound<ResponseOfItemjHTZV7no>(temp.OriginalId);
                original.Content = temp.Content;
                original.Streams = temp.Streams;
                original.Image = temp.Image;
                original.Changed = DateTime.UtcNow;
                acc.Nodes.Remove(temp.Id);
                return ItemResponse(acc, original);
            }
        }

        public Response RollbackTemp(string token, string id)
        {
            lock (sync)
            {
                AccountData acc = Account(token);
                Node temp = acc.Find(id);
                if (temp == null || !temp.Temp) return NotFound<Response>(id);
                acc.Nodes.Remove(temp.Id);
                return new Response();
            }
        }
    }
}
