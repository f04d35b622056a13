/*
 * Declares the data contracts for the service's tree and change feed. These are the Item that
 * Cache stores and Helper builds for the root and the services, the Change records that ChangeList
 * stamps and filters, and the small value types they contain.
 */
using System;
using System.Runtime.Serialization;

namespace WcfServiceLibrary
{
    [DataContract]
    public class Item
    {
        [DataMember]
        public String Id { get; set; }

        [DataMember]
        public String DisplayName { get; set; }

        [DataMember]
        public ItemType Type { get; set; }

        [DataMember]
        public FileType FileType { get; set; }

        [DataMember]
        public UInt64 Version { get; set; }

        [DataMember]
        public UInt64 Size { get; set; }

        [DataMember]
        public UInt32 Index { get; set; }

        [DataMember]
        public DateTime CreateTime { get; set; }

        [DataMember]
        public DateTime ModifyTime { get; set; }

        [DataMember]
        public ImageInfo ImageInfo { get; set; }

        [DataMember]
        public AllowedOperations AllowedOperations { get; set; }

        [DataMember]
        public AltStream[] AltStreams { get; set; }

        [DataMember]
        public Icon[] Icons { get; set; }
    }

    [DataContract]
    public class ItemAndPath
    {
        /// <summary>
        /// Pairs an item with the full path that reaches it, since Item carries only its own id.
        /// </summary>
        [DataMember]
        public Item Item { get; set; }

        [DataMember]
        public String[] Path { get; set; }
    }

    [DataContract]
    public class AllowedOperations
    {
        [DataMember]
        public Boolean EnumFiles { get; set; }

        [DataMember]
        public Boolean EnumFolders { get; set; }

        [DataMember]
        public Boolean Delete { get; set; }

        [DataMember]
        public Boolean GetImage { get; set; }

        [DataMember]
        public Boolean UpdateStream { get; set; }

        /// <summary>
        /// Unlike the Boolean flags, UpdateImage and the three RenamingRule members are objects,
        /// which stay null when unset.
        /// </summary>
        [DataMember]
        public ImageInfo UpdateImage { get; set; }

        [DataMember]
        public RenamingRule CreateFolder { get; set; }

        [DataMember]
        public RenamingRule CreateFile { get; set; }

        [DataMember]
        public RenamingRule Rename { get; set; }

        [DataMember]
        public SortKey[] SortKeys { get; set; }

        [DataMember]
        public CustomOperations[] CustomOperations { get; set; }

        [DataMember]
        public String[] SupportedFormats { get; set; }
    }

    [DataContract]
    public class RenamingRule
    {
        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public Int32 MaxLength { get; set; }

        [DataMember]
        public Char[] InvalidChars { get; set; }
    }

    [DataContract]
    public class ImageInfo
    {
        [DataMember]
        public ImageType Type { get; set; }

        [DataMember]
        public Int32 Width { get; set; }

        [DataMember]
        public Int32 Height { get; set; }
    }

    [DataContract]
    public class AltStream
    {
        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public Int64 Size { get; set; }
    }

    [DataContract]
    public class SortKey
    {
        [DataMember]
        public String Key { get; set; }
    }

    [DataContract]
    public class CustomOperations
    {
        [DataMember]
        public String Name { get; set; }
    }

    [DataContract]
    public class Icon
    {
        [DataMember]
        public String Id { get; set; }
    }

    [DataContract]
    public class Change
    {
        /// <summary>
        /// The id array with the service id first; ChangeList compares it element by element.
        /// </summary>
        [DataMember]
        public String[] Path { get; set; }

        /// <summary>
        /// Matched against a bit mask in ChangeList.GetChanges.
        /// </summary>
        [DataMember]
        public ItemType ItemType { get; set; }

        [DataMember]
        public ChangeType ChangeType { get; set; }

        /// <summary>
        /// Holds ticks, not a DateTime value; ChangeList.Add overwrites it with a strictly rising
        /// stamp.
        /// </summary>
        [DataMember]
        public Int64 DateTime { get; set; }

        /// <summary>
        /// Declared as Object, so the DataContractSerializer can send a value here only if its
        /// runtime type is primitive or a registered known type.
        /// </summary>
        [DataMember]
        public Object Arg { get; set; }
    }

    [DataContract]
    public class CompositeType
    {
        [DataMember]
        public Boolean BoolValue { get; set; }

        [DataMember]
        public String StringValue { get; set; }
    }
}
