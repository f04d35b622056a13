/*
 * Wire form of a request to open a URL: the address, accompanying text, a width and height, and a
 * default-browser flag. Uploader.ToResponse hands it to ApiService.ToOpenUrl to build the local
 * counterpart. ExtensionData keeps undeclared members for round trips, and setters raise
 * PropertyChanged only on a change.
 */
namespace TortaTec.WcfService
{
    using System.Runtime.Serialization;

    [global::System.SerializableAttribute()]
    [DataContractAttribute(Name="OpenUrl", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OpenUrl : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Optional for binary serialization, so an older stream leaves this false and both sizes
        /// at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefaultBrowserField;
        
        /// <summary>
        /// A plain int with no range check; 0 is both the default and what an absent member yields.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeightField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WidthField;
        
        /// <summary>
        /// Hidden from property grids; the data contract serializer fills it through
        /// IExtensibleDataObject.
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
        public bool DefaultBrowser {
            get {
                return this.DefaultBrowserField;
            }
            set {
                if ((this.DefaultBrowserField.Equals(value) != true)) {
                    this.DefaultBrowserField = value;
                    this.RaisePropertyChanged("DefaultBrowser");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                // Value comparison: on a fresh instance Height is 0, so setting 0 raises nothing
                // and setting 480 raises "Height" once.
                if ((this.HeightField.Equals(value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                // Strings compare by reference, so a new string holding the same address still
                // raises the event.
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                // Same value rule as Height; Width and Height notify separately, so setting both
                // to new values raises two events.
                if ((this.WidthField.Equals(value) != true)) {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // The handler is copied to a local first so an unsubscribe on another thread cannot
            // null it between the check and the call.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
