/*
 * Wire form of a generic service reply: a timestamp, an error, a warning, an optional URL to open
 * and an object-typed result. The KnownType list lets that result carry any of the listed items,
 * arrays, changes, images and other replies. The empty Response subclass gives the same shape
 * under a second contract name. Setters notify only when the stored value changes, and
 * ExtensionData keeps undeclared members for round trips.
 */
namespace TortaTec.WcfService
{
    using System.Runtime.Serialization;

    // Each KnownType entry can be resolved when it appears in Result, whose declared type is
    // object; a reply holding an unlisted type fails to deserialize.
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ResponseOfanyType", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [KnownType(typeof(string[]))]
    [KnownType(typeof(ResponseOfItem3lbZ_Slvs))]
    [KnownType(typeof(Item))]
    [KnownType(typeof(AllowedOperations))]
    [KnownType(typeof(char[]))]
    [KnownType(typeof(ItemType))]
    [KnownType(typeof(Change[]))]
    [KnownType(typeof(Change))]
    [KnownType(typeof(ChangeType))]
    [KnownType(typeof(RenamingRule))]
    [KnownType(typeof(Response))]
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
    public class ResponseOfanyType : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        // Separate from Warning, so a reply can carry both; either may be absent and then stays
        // null.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error ErrorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenUrl OpenUrlField;
        
        // Declared as object, so the serializer records the runtime type alongside the value,
        // which is why that type must be listed above.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ResultField;
        
        // Optional for binary serialization, so a stream without it leaves Timestamp at 0.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error WarningField;
        
        // Hidden from designers; the serializer fills it through IExtensibleDataObject.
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
        public Error Error {
            get {
                return this.ErrorField;
            }
            set {
                // Reference comparison, so a different Error object with the same code and message
                // still raises the event.
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public OpenUrl OpenUrl {
            get {
                return this.OpenUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.OpenUrlField, value) != true)) {
                    this.OpenUrlField = value;
                    this.RaisePropertyChanged("OpenUrl");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public object Result {
            get {
                return this.ResultField;
            }
            set {
                // Compared by reference, so a number equal to the current one but boxed anew still
                // counts as a change.
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                // Value comparison on the long, so reassigning the same timestamp raises nothing.
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public Error Warning {
            get {
                return this.WarningField;
            }
            set {
                if ((object.ReferenceEquals(this.WarningField, value) != true)) {
                    this.WarningField = value;
                    this.RaisePropertyChanged("Warning");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the handler from turning null between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Adds no members; only its contract name differs, and it appears in the known types above so
    /// it can stand where ResponseOfanyType or an object is expected.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="Response", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response : ResponseOfanyType {
    }
}
