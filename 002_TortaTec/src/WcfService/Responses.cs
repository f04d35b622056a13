/*
 * Defines five response envelopes, one for each kind of Result: a single Item, an Item array, raw
 * bytes, a string, and an ItemAndPath. They are data contracts read and written by
 * DataContractSerializer. Every class carries the same five members, Error, OpenUrl, Result,
 * Timestamp and Warning, so callers can read status and payload the same way whatever the result
 * type. Each data member is backed by a private field marked optional. Each setter raises
 * PropertyChanged only when the stored value changes, so listeners such as data-bound views are
 * told about updates. ExtensionData keeps any elements the service sends that these classes do not
 * declare, so a received response can be sent back without losing them.
 */
namespace TortaTec.WcfService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// SerializableAttribute also lets this type go through runtime serialization, which writes
    /// fields rather than properties. That is why the attributes on the private fields below matter
    /// alongside the DataMember attributes on the properties.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ResponseOfItem3lbZ_Slvs", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ResponseOfItem3lbZ_Slvs : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds the unrecognised XML captured during data contract deserialization. NonSerialized
        /// keeps it out of runtime serialization, so a copy made that way comes back with this
        /// field null.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets runtime deserialization accept streams that lack this field. The
        /// field is then left at its default: null for the reference-typed fields and zero for
        /// Timestamp.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error ErrorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenUrl OpenUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Item ResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error WarningField;
        
        /// <summary>
        /// Browsable(false) hides this plumbing property from property grids and designers. The
        /// serializer reads and fills it through the IExtensibleDataObject interface.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            // Unlike the data member setters, assignment here raises no PropertyChanged, so
            // listeners are not told when the serializer fills it.
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DataMember with no Name uses the property name, Error, as the XML element name. With no
        /// Order set, DataContractSerializer writes the five members alphabetically: Error,
        /// OpenUrl, Result, Timestamp, Warning. None is marked IsRequired, so a response missing
        /// any of them still deserializes, with that property left null or zero.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Error Error {
            get {
                return this.ErrorField;
            }
            set {
                // Compares references, not contents. Assigning the same Error instance is a no-op,
                // and null over null also counts as unchanged. Assigning a different instance with
                // equal contents still updates the field and raises the event.
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        /// <summary>
        /// Set independently of Error and Result. Nothing in this class ties them together, so a
        /// response can carry any combination of them, including all null.
        /// </summary>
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
        
        /// <summary>
        /// Result is the only member whose type differs among the five classes. Here it is a single
        /// Item, and it stays null when no Result element was received.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Item Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
        
        /// <summary>
        /// Timestamp is a value type and cannot be null. An absent element reads as 0, which cannot
        /// be told apart from an explicit 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                // Compares by value through long.Equals. Setting 42 when the field already holds
                // 42 raises nothing, while changing it to 43 stores the new value and raises
                // PropertyChanged with "Timestamp".
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
            }
        }
        
        /// <summary>
        /// Warning has the same Error type, so both properties carry the same object shape. Which
        /// property holds it is the only difference the types record.
        /// </summary>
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

        /// <summary>
        /// Raised synchronously on whatever thread runs a setter. Handlers that touch thread-bound
        /// state must marshal the work themselves.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // Copies the delegate into a local first, so a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke. With no
            // subscribers the method does nothing.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The argument is the name string passed by each setter. It must keep matching the
                // property's actual name for bindings to pick up the change.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Same envelope as above, but Result holds an Item array. ArrayOf in the contract name is the
    /// serializer's naming for that collection.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ResponseOfArrayOfItem3lbZ_Slvs", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ResponseOfArrayOfItem3lbZ_Slvs : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Each envelope instance keeps its own extension data. Copying properties from one
        /// response object to another does not carry this field over.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error ErrorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenUrl OpenUrlField;
        
        /// <summary>
        /// An empty array and a null array differ here. A Result element with no children yields an
        /// empty array, while a missing Result element leaves null, so check both before indexing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Item[] ResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error WarningField;
        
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
        public Item[] Result {
            get {
                return this.ResultField;
            }
            set {
                // Only the array reference is compared. Writing into Result[i] or replacing
                // elements in place raises no PropertyChanged; only assigning a different array
                // notifies listeners.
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
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Envelope whose Result is raw bytes. A byte[] is written as a single base64Binary element
    /// rather than as a list of bytes, which matches the base64Binary in the contract name.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ResponseOfbase64Binary", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ResponseOfbase64Binary : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error ErrorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenUrl OpenUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error WarningField;
        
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
        
        /// <summary>
        /// The setter stores the caller's array itself rather than a copy. Later changes made
        /// through that array show up in Result without any notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Result {
            get {
                return this.ResultField;
            }
            set {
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
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Envelope whose Result is a plain string, read and written as a single text element.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ResponseOfstring", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ResponseOfstring : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error ErrorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenUrl OpenUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error WarningField;
        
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
        public string Result {
            get {
                return this.ResultField;
            }
            set {
                // Strings are compared by reference here, not by text. Assigning an "abc" built at
                // runtime over an equal "abc" already stored still raises PropertyChanged,
                // although the visible value is unchanged.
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
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Envelope whose Result is an ItemAndPath. Apart from that type, its members behave as in the
    /// classes above.
    /// </summary>
    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="ResponseOfItemAndPath3lbZ_Slvs", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ResponseOfItemAndPath3lbZ_Slvs : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error ErrorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenUrl OpenUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ItemAndPath ResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Error WarningField;
        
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
        
        /// <summary>
        /// Null when no Result element was received, as in the other envelopes. This class does not
        /// require Error to be set in that case.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ItemAndPath Result {
            get {
                return this.ResultField;
            }
            set {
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
            // As in the other four classes, this method is protected, so only this class or a
            // subclass can raise the event. It is per instance, so handlers attached to one
            // response never hear about changes to another.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
