/*
 * Wire form of an error or warning: a code from the service's ErrorCode enum and a message.
 * Uploader.ToResponse copies both into the local Error type, casting the code by number, and each
 * setter notifies only on a real change.
 */
namespace TortaTec.WcfService
{
    using System.Runtime.Serialization;

    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="Error", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Error : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Optional for binary serialization, so a stream without it deserializes with the enum's
        /// zero value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ErrorCode CodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        /// <summary>
        /// Holds members the contract does not declare so a round trip keeps them.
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
        public ErrorCode Code {
            get {
                return this.CodeField;
            }
            set {
                // Value comparison on the enum, so assigning the same code twice raises the event
                // once.
                if ((this.CodeField.Equals(value) != true)) {
                    this.CodeField = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                // Reference comparison, so a different string instance with the same text counts
                // as a change.
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the handler list from becoming null between the check and the
            // invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
