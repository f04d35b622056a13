/*
 * Wire form of one change notification: the kind of change, the item type, the path it concerns, a
 * long time value and an untyped argument. Property setters raise PropertyChanged only when the
 * stored value differs, and members the contract does not declare are kept in ExtensionData.
 */
namespace TortaTec.WcfService
{
    using System.Runtime.Serialization;

    // Each KnownType entry lets the data contract serializer resolve that concrete type when it
    // arrives in the object-typed Arg member; an unlisted type there fails to deserialize.
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="Change", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [KnownType(typeof(string[]))]
    [KnownType(typeof(ResponseOfItem3lbZ_Slvs))]
    [KnownType(typeof(Item))]
    [KnownType(typeof(AllowedOperations))]
    [KnownType(typeof(char[]))]
    [KnownType(typeof(ItemType))]
    [KnownType(typeof(Change[]))]
    [KnownType(typeof(ChangeType))]
    [KnownType(typeof(RenamingRule))]
    [KnownType(typeof(Response))]
    [KnownType(typeof(ResponseOfanyType))]
    [KnownType(typeof(Error))]
    [KnownType(typeof(ErrorCode))]
    [KnownType(typeof(OpenUrl))]
    [KnownType(typeof(SortKey[]))]
    [KnownType(typeof(SortKey))]
    [KnownType(typeof(ImageInfo))]
    [KnownType(typeof(ImageType))]
    [KnownType(typeof(AltStream[]))]
    [KnownType(typeof(AltStream))]
    [KnownType(typeof(CustomOperations[]))]
    [KnownType(typeof(CustomOperations))]
    [KnownType(typeof(FileType))]
    [KnownType(typeof(Icon[]))]
    [KnownType(typeof(Icon))]
    [KnownType(typeof(ResponseOfArrayOfItem3lbZ_Slvs))]
    [KnownType(typeof(Item[]))]
    [KnownType(typeof(ResponseOfbase64Binary))]
    [KnownType(typeof(ResponseOfstring))]
    [KnownType(typeof(ResponseOfItemAndPath3lbZ_Slvs))]
    [KnownType(typeof(ItemAndPath))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Change : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        // Kept out of binary serialization; it holds members this class does not declare so that
        // they are sent back unchanged.
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        // Declared as object, so its runtime type must be one of the known types above for
        // serialization to succeed.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ArgField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ChangeType ChangeTypeField;
        
        // A plain long rather than System.DateTime; this class does not fix its unit or epoch.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DateTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ItemType ItemTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] PathField;
        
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
        public object Arg {
            get {
                return this.ArgField;
            }
            set {
                // Reference comparison, so a boxed value equal to the current one but in a new box
                // still raises the event.
                if ((object.ReferenceEquals(this.ArgField, value) != true)) {
                    this.ArgField = value;
                    this.RaisePropertyChanged("Arg");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public ChangeType ChangeType {
            get {
                return this.ChangeTypeField;
            }
            set {
                // Enums compare by value, so reassigning the current ChangeType raises nothing.
                if ((this.ChangeTypeField.Equals(value) != true)) {
                    this.ChangeTypeField = value;
                    this.RaisePropertyChanged("ChangeType");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DateTime {
            get {
                return this.DateTimeField;
            }
            set {
                // Compared with long.Equals, so only a different number counts as a change.
                if ((this.DateTimeField.Equals(value) != true)) {
                    this.DateTimeField = value;
                    this.RaisePropertyChanged("DateTime");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public ItemType ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((this.ItemTypeField.Equals(value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Path {
            get {
                return this.PathField;
            }
            set {
                // Arrays compare by reference: assigning a new {"a","b"} over an equal {"a","b"}
                // raises the event, while changing an element of the current array in place raises
                // nothing.
                if ((object.ReferenceEquals(this.PathField, value) != true)) {
                    this.PathField = value;
                    this.RaisePropertyChanged("Path");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Reading the event into a local before the check keeps a concurrent unsubscribe from
            // nulling it between the test and the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
