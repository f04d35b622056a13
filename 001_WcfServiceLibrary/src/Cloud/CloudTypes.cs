/*
 * Describes, as data contracts, the objects exchanged with the remote service behind IApi, and
 * wraps that channel in ApiClient. Every call answers with a Response or one of its subclasses.
 * Each subclass carries its payload in an Object member and inherits an Error member, and the
 * KnownType list on Response lets the serializer read each subclass. Inside this namespace, Item,
 * Error and AltStream resolve to the classes declared here, not to the WcfServiceLibrary classes
 * of the same names. Code that maps one to the other must therefore qualify the names.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace WcfServiceLibrary.Cloud
{
    /// <summary>
    /// Every contract here uses the same namespace string, which must match the service's exactly
    /// for the members to be read.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class Config
    {
        /// <summary>
        /// Config is four URL strings, returned by GetConfig.
        /// </summary>
        [DataMember]
        public string ServiceUrl { get; set; }

        [DataMember]
        public string CreateFileUrl { get; set; }

        [DataMember]
        public string StreamUrl { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class Account
    {
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// The account arrives with its root as a full Item.
        /// </summary>
        [DataMember]
        public Item Root { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class Item
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Type uses the ItemType enum; Folder, File and Image are separate members and stay null
        /// when the service does not send them.
        /// </summary>
        [DataMember]
        public ItemType Type { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public DateTime Changed { get; set; }

        /// <summary>
        /// Size is a signed long here, unlike the unsigned Size on WcfServiceLibrary.Item, so
        /// converting between them needs a cast.
        /// </summary>
        [DataMember]
        public long Size { get; set; }

        [DataMember]
        public Folder Folder { get; set; }

        [DataMember]
        public File File { get; set; }

        [DataMember]
        public Image Image { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class Folder
    {
        [DataMember]
        public int Count { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class File
    {
        /// <summary>
        /// Each entry has a name and a size; Cloud.AltStream has the same two members as
        /// WcfServiceLibrary.AltStream but is a different type.
        /// </summary>
        [DataMember]
        public AltStream[] AltStreams { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class AltStream
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long Size { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class Image
    {
        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class Error
    {
        [DataMember]
        public ErrorCode Code { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// These attributes let a value declared as Response carry any of the five subclasses; a new
    /// subclass has to be listed here as well.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    [KnownType(typeof(EmptyResponse))]
    [KnownType(typeof(ResponseOfConfigjHTZV7no))]
    [KnownType(typeof(ResponseOfAccountjHTZV7no))]
    [KnownType(typeof(ResponseOfItemjHTZV7no))]
    [KnownType(typeof(ResponseOfArrayOfItemjHTZV7no))]
    public class Response
    {
        [DataMember]
        public Error Error { get; set; }
    }

    /// <summary>
    /// EmptyResponse adds nothing to Response; Delete, DeleteAltStream, Rename and Move answer with
    /// it.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class EmptyResponse : Response
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class ResponseOfConfigjHTZV7no : Response
    {
        [DataMember]
        public Config Object { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class ResponseOfAccountjHTZV7no : Response
    {
        [DataMember]
        public Account Object { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class ResponseOfItemjHTZV7no : Response
    {
        [DataMember]
        public Item Object { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    public class ResponseOfArrayOfItemjHTZV7no : Response
    {
        /// <summary>
        /// The only response whose payload is an array, used by Enum.
        /// </summary>
        [DataMember]
        public Item[] Object { get; set; }
    }

    /// <summary>
    /// Each method forwards its arguments unchanged to the channel that ClientBase builds, so
    /// exceptions from the channel reach the caller as they are.
    /// </summary>
    public class ApiClient : ClientBase<IApi>
    {
        /// <summary>
        /// The binding and address come from the caller rather than from a configuration endpoint.
        /// </summary>
        public ApiClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public ResponseOfConfigjHTZV7no GetConfig(string token) { return Channel.GetConfig(token); }

        public ResponseOfAccountjHTZV7no GetAccount(string token) { return Channel.GetAccount(token); }

        public ResponseOfItemjHTZV7no GetRoot(string token) { return Channel.GetRoot(token); }

        public ResponseOfItemjHTZV7no Get(string token, string id) { return Channel.Get(token, id); }

        /// <summary>
        /// filter is passed through as given.
        /// </summary>
        public ResponseOfArrayOfItemjHTZV7no Enum(string token, string id, ItemType filter) { return Channel.Enum(token, id, filter); }

        public ResponseOfItemjHTZV7no CreateFolder(string token, string parentId, string name) { return Channel.CreateFolder(token, parentId, name); }

        public EmptyResponse Delete(string token, string id) { return Channel.Delete(token, id); }

        public EmptyResponse DeleteAltStream(string token, string id, string name) { return Channel.DeleteAltStream(token, id, name); }

        public EmptyResponse Rename(string token, string id, string name) { return Channel.Rename(token, id, name); }

        public EmptyResponse Move(string token, string id, string destId) { return Channel.Move(token, id, destId); }

        public ResponseOfItemjHTZV7no Copy(string token, string id, string destId) { return Channel.Copy(token, id, destId); }

        public ResponseOfItemjHTZV7no CreateTemp(string token, string id) { return Channel.CreateTemp(token, id); }

        public ResponseOfItemjHTZV7no CommitTemp(string token, string id) { return Channel.CommitTemp(token, id); }

        /// <summary>
        /// Typed as the base Response, so the answer is read as whichever known subclass the
        /// service sends, or as Response itself.
        /// </summary>
        public Response RollbackTemp(string token, string id) { return Channel.RollbackTemp(token, id); }
    }
}
