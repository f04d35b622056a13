/*
 * Data contracts that DataContractSerializer fills from messages: each class maps by its
 * DataContract Name and Namespace to a type of the WcfServiceLibrary contract namespace. Item is
 * the root; it nests an AllowedOperations (which in turn nests RenamingRule, SortKey,
 * CustomOperations and ImageInfo), an ImageInfo, and arrays of AltStream and Icon, while
 * ItemAndPath pairs an Item with a string array of path segments. Every class keeps members it
 * does not know in ExtensionData so they survive a round trip, and raises PropertyChanged from its
 * setters only when a value changes, judged by reference for objects, strings and arrays and by
 * Equals for value types.
 */
namespace TortaTec.WcfService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Thirteen data members, each backed by a field marked OptionalField so the [Serializable]
    /// binary formatter also accepts streams that lack any of them. With no Order on the DataMember
    /// attributes, DataContractSerializer writes members alphabetically, which matches the order
    /// the fields are listed in; DebuggerStepThrough makes the debugger step over these accessors.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="Item", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Item : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds members found in an incoming message that this class has no DataMember for;
        /// NonSerialized keeps it out of binary serialization, while DataContractSerializer reads
        /// and writes it through the ExtensionData property, so a newer sender's extra members are
        /// written back unchanged.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private AllowedOperations AllowedOperationsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private AltStream[] AltStreamsField;
        
        /// <summary>
        /// A member missing from the message leaves this at DateTime.MinValue, the same value as a
        /// DateTime never set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private FileType FileTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Icon[] IconsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ImageInfo ImageInfoField;
        
        /// <summary>
        /// Unsigned, so a missing Index member reads as 0 and the value can never be negative.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint IndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ModifyTimeField;
        
        /// <summary>
        /// Unsigned 64-bit here, whereas AltStream.Size below is a signed long; converting between
        /// the two needs care for values above long.MaxValue or below zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ulong SizeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ItemType TypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ulong VersionField;
        
        /// <summary>
        /// Browsable(false) hides it from property grids; its setter raises no PropertyChanged,
        /// unlike every data member below, so replacing the extension data goes unnoticed by
        /// listeners.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A nested object compared by reference: changes made inside the AllowedOperations already
        /// held raise only that object's own PropertyChanged, not "AllowedOperations" here, while
        /// assigning a new instance with identical contents still raises it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AllowedOperations AllowedOperations {
            get {
                return this.AllowedOperationsField;
            }
            set {
                if ((object.ReferenceEquals(this.AllowedOperationsField, value) != true)) {
                    this.AllowedOperationsField = value;
                    this.RaisePropertyChanged("AllowedOperations");
                }
            }
        }
        
        /// <summary>
        /// Arrays are compared by reference too, so replacing an element in place, such as
        /// AltStreams[0] = other, raises nothing; assign a new array to notify listeners. A member
        /// absent from the message leaves this null, not empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AltStream[] AltStreams {
            get {
                return this.AltStreamsField;
            }
            set {
                if ((object.ReferenceEquals(this.AltStreamsField, value) != true)) {
                    this.AltStreamsField = value;
                    this.RaisePropertyChanged("AltStreams");
                }
            }
        }
        
        /// <summary>
        /// DateTime.Equals compares only Ticks, so assigning the same instant with a different
        /// Kind, for example a Utc value over a Local one with equal ticks, raises nothing and
        /// keeps the old Kind.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                if ((this.CreateTimeField.Equals(value) != true)) {
                    this.CreateTimeField = value;
                    this.RaisePropertyChanged("CreateTime");
                }
            }
        }
        
        /// <summary>
        /// Strings are compared by reference, not content: assigning a string and then an equal
        /// string built separately raises PropertyChanged both times, while assigning the same
        /// instance again raises nothing the second time.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        /// <summary>
        /// An enum compared with Equals; a member missing from the message leaves it at 0, which
        /// FileType names Unknown.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FileType FileType {
            get {
                return this.FileTypeField;
            }
            set {
                if ((this.FileTypeField.Equals(value) != true)) {
                    this.FileTypeField = value;
                    this.RaisePropertyChanged("FileType");
                }
            }
        }
        
        /// <summary>
        /// Each Icon carries only an Id; as with AltStreams, changing elements in place raises
        /// nothing here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Icon[] Icons {
            get {
                return this.IconsField;
            }
            set {
                if ((object.ReferenceEquals(this.IconsField, value) != true)) {
                    this.IconsField = value;
                    this.RaisePropertyChanged("Icons");
                }
            }
        }
        
        /// <summary>
        /// The DataMember attributes set no Name, so the wire member name is the property name:
        /// renaming Id would stop it matching the Id member of incoming messages, and the literal
        /// passed to RaisePropertyChanged must be changed along with it or binders will listen for
        /// a name that is never raised.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// Same type as AllowedOperations.UpdateImage; a change to Width or Height inside the held
        /// ImageInfo raises on that object, not here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ImageInfo ImageInfo {
            get {
                return this.ImageInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageInfoField, value) != true)) {
                    this.ImageInfoField = value;
                    this.RaisePropertyChanged("ImageInfo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public uint Index {
            get {
                return this.IndexField;
            }
            set {
                if ((this.IndexField.Equals(value) != true)) {
                    this.IndexField = value;
                    this.RaisePropertyChanged("Index");
                }
            }
        }
        
        /// <summary>
        /// Same Ticks-only comparison as CreateTime, so a Kind change alone raises nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ModifyTime {
            get {
                return this.ModifyTimeField;
            }
            set {
                if ((this.ModifyTimeField.Equals(value) != true)) {
                    this.ModifyTimeField = value;
                    this.RaisePropertyChanged("ModifyTime");
                }
            }
        }
        
        /// <summary>
        /// Setting 5 twice raises "Size" only for the first assignment, since 5UL.Equals(5UL) is
        /// true on the second.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ulong Size {
            get {
                return this.SizeField;
            }
            set {
                if ((this.SizeField.Equals(value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }
        
        /// <summary>
        /// The event name "Type" is also used by ImageInfo.Type; a listener subscribed to both
        /// tells them apart by the sender.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ItemType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        /// <summary>
        /// Unsigned like Size; a missing Version member reads as 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ulong Version {
            get {
                return this.VersionField;
            }
            set {
                if ((this.VersionField.Equals(value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Raised only from the data member setters; DataContractSerializer also goes through those
        /// setters, but a freshly created object has no subscribers yet, so deserialization raises
        /// nothing a caller could observe.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so if another thread removes the
        /// last handler between the check and the call, the call still uses the copy instead of
        /// throwing NullReferenceException. Being protected, a subclass can raise events for values
        /// it derives.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Pairs an Item with a string array, the same string[] shape as the path parameters
    /// CloudService takes and the folder array Program builds; both members are null when absent
    /// from the message.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ItemAndPath", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ItemAndPath : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Item ItemField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] PathField;
        
        /// <summary>
        /// Unknown ItemAndPath members land here, kept apart from the nested Item's own
        /// ExtensionData.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Replacing the Item raises "Item", but edits inside the held Item raise only on that
        /// Item, so a listener here must also subscribe to the nested object to see them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Item Item {
            get {
                return this.ItemField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemField, value) != true)) {
                    this.ItemField = value;
                    this.RaisePropertyChanged("Item");
                }
            }
        }
        
        /// <summary>
        /// The setter stores the array it is given without copying it, so caller and object share
        /// it and later edits to its elements raise nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Path {
            get {
                return this.PathField;
            }
            set {
                if ((object.ReferenceEquals(this.PathField, value) != true)) {
                    this.PathField = value;
                    this.RaisePropertyChanged("Path");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Twelve data members: five bools, three RenamingRule objects, one ImageInfo, and arrays of
    /// SortKey, CustomOperations and strings. A bool member missing from the message deserializes
    /// as false and an object or array member as null, so a reader of a partial message cannot tell
    /// an absent member from an explicit false or null.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="AllowedOperations", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AllowedOperations : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// The three RenamingRule members CreateFile, CreateFolder and Rename each hold their own
        /// reference or null; nothing here prevents two of them from sharing one instance, whose
        /// changes would then show under both.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RenamingRule CreateFileField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RenamingRule CreateFolderField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomOperations[] CustomOperationsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeleteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnumFilesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnumFoldersField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GetImageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RenamingRule RenameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SortKey[] SortKeysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SupportedFormatsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ImageInfo UpdateImageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateStreamField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RenamingRule CreateFile {
            get {
                return this.CreateFileField;
            }
            set {
                if ((object.ReferenceEquals(this.CreateFileField, value) != true)) {
                    this.CreateFileField = value;
                    this.RaisePropertyChanged("CreateFile");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RenamingRule CreateFolder {
            get {
                return this.CreateFolderField;
            }
            set {
                if ((object.ReferenceEquals(this.CreateFolderField, value) != true)) {
                    this.CreateFolderField = value;
                    this.RaisePropertyChanged("CreateFolder");
                }
            }
        }
        
        /// <summary>
        /// Each element holds a single Name string; a null array and an empty one are different
        /// values, and either replacing the other raises "CustomOperations".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomOperations[] CustomOperations {
            get {
                return this.CustomOperationsField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomOperationsField, value) != true)) {
                    this.CustomOperationsField = value;
                    this.RaisePropertyChanged("CustomOperations");
                }
            }
        }
        
        /// <summary>
        /// A bool compared with Equals, so only a flip between true and false raises "Delete".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Delete {
            get {
                return this.DeleteField;
            }
            set {
                if ((this.DeleteField.Equals(value) != true)) {
                    this.DeleteField = value;
                    this.RaisePropertyChanged("Delete");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnumFiles {
            get {
                return this.EnumFilesField;
            }
            set {
                if ((this.EnumFilesField.Equals(value) != true)) {
                    this.EnumFilesField = value;
                    this.RaisePropertyChanged("EnumFiles");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnumFolders {
            get {
                return this.EnumFoldersField;
            }
            set {
                if ((this.EnumFoldersField.Equals(value) != true)) {
                    this.EnumFoldersField = value;
                    this.RaisePropertyChanged("EnumFolders");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetImage {
            get {
                return this.GetImageField;
            }
            set {
                if ((this.GetImageField.Equals(value) != true)) {
                    this.GetImageField = value;
                    this.RaisePropertyChanged("GetImage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RenamingRule Rename {
            get {
                return this.RenameField;
            }
            set {
                if ((object.ReferenceEquals(this.RenameField, value) != true)) {
                    this.RenameField = value;
                    this.RaisePropertyChanged("Rename");
                }
            }
        }
        
        /// <summary>
        /// DataContractSerializer keeps collection order, so the elements arrive in the order the
        /// message lists them; each carries one Key string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SortKey[] SortKeys {
            get {
                return this.SortKeysField;
            }
            set {
                if ((object.ReferenceEquals(this.SortKeysField, value) != true)) {
                    this.SortKeysField = value;
                    this.RaisePropertyChanged("SortKeys");
                }
            }
        }
        
        /// <summary>
        /// The strings are held as received, with no format imposed by this class; a missing member
        /// leaves null, which a caller must check before enumerating.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SupportedFormats {
            get {
                return this.SupportedFormatsField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportedFormatsField, value) != true)) {
                    this.SupportedFormatsField = value;
                    this.RaisePropertyChanged("SupportedFormats");
                }
            }
        }
        
        /// <summary>
        /// An ImageInfo rather than a bool like UpdateStream: null when the member is absent,
        /// otherwise its Width, Height and Type are 0 wherever their own members are missing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ImageInfo UpdateImage {
            get {
                return this.UpdateImageField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdateImageField, value) != true)) {
                    this.UpdateImageField = value;
                    this.RaisePropertyChanged("UpdateImage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateStream {
            get {
                return this.UpdateStreamField;
            }
            set {
                if ((this.UpdateStreamField.Equals(value) != true)) {
                    this.UpdateStreamField = value;
                    this.RaisePropertyChanged("UpdateStream");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Three data members: a char array, an int MaxLength and a Name string. DataContractSerializer
    /// writes each char as its numeric code, so InvalidChars entries travel as numbers, not as
    /// text.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="RenamingRule", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RenamingRule : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private char[] InvalidCharsField;
        
        /// <summary>
        /// An int, so a missing member reads as 0 and negative values are representable; nothing in
        /// this class checks the range.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxLengthField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public char[] InvalidChars {
            get {
                return this.InvalidCharsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvalidCharsField, value) != true)) {
                    this.InvalidCharsField = value;
                    this.RaisePropertyChanged("InvalidChars");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLength {
            get {
                return this.MaxLengthField;
            }
            set {
                if ((this.MaxLengthField.Equals(value) != true)) {
                    this.MaxLengthField = value;
                    this.RaisePropertyChanged("MaxLength");
                }
            }
        }
        
        /// <summary>
        /// The wire name "Name" is shared with AltStream.Name and CustomOperations.Name; each sits
        /// inside its own contract type, so they never collide in a message.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Width and Height are signed ints and Type is an ImageType enum; all three are 0 when absent,
    /// so a 0 by 0 ImageInfo and one whose size members were missing look the same.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ImageInfo", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ImageInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ImageType TypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WidthField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Setting Height and then Width raises two separate events, "Height" then "Width"; there
        /// is no single notification for a change of size.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                if ((this.HeightField.Equals(value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ImageType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                if ((this.WidthField.Equals(value) != true)) {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A name and a signed 64-bit size, held by Item.AltStreams; this class does not restrict Size
    /// to non-negative values.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="AltStream", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AltStream : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SizeField;
        
        /// <summary>
        /// AltStream members this class does not know ride here and are written back when the
        /// object is serialized again.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Size {
            get {
                return this.SizeField;
            }
            set {
                if ((this.SizeField.Equals(value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Holds one Key string and nothing else; AllowedOperations.SortKeys is the array of them.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="SortKey", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SortKey : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Despite the plural name, each instance holds one Name; AllowedOperations.CustomOperations is
    /// the array of them.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="CustomOperations", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CustomOperations : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Holds one Id string, carried as given with no format check; Item.Icons is the array of them.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="Icon", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Icon : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on the thread that called the setter, so a slow or throwing
        /// handler delays or aborts the assignment's return, although the field has already been
        /// updated by then.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
