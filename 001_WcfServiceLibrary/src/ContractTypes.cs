using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Runtime.Serialization;

namespace WcfServiceLibrary
{
    [ServiceContract]
    public interface ITestService
    {
        [OperationContract]
        string GetData(int value);

        [OperationContract]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [OperationContract]
        int Add(int a, int b);
    }

    namespace ContractTypes
    {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class GetLicenses {

        private System.Nullable<ulong> zAIDField;

        private bool zAIDFieldSpecified;

        private string zAEmailField;

        private string zAPasswordField;

        private string languageField;

        private System.Nullable<int> licenseProductField;

        private bool licenseProductFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<ulong> ZAID {
            get {
                return this.zAIDField;
            }
            set {
                this.zAIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZAIDSpecified {
            get {
                return this.zAIDFieldSpecified;
            }
            set {
                this.zAIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ZAEmail {
            get {
                return this.zAEmailField;
            }
            set {
                this.zAEmailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ZAPassword {
            get {
                return this.zAPasswordField;
            }
            set {
                this.zAPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> LicenseProduct {
            get {
                return this.licenseProductField;
            }
            set {
                this.licenseProductField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicenseProductSpecified {
            get {
                return this.licenseProductFieldSpecified;
            }
            set {
                this.licenseProductFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class GetLicensesResponse {

        private AccountLicensesResponse getLicensesResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public AccountLicensesResponse GetLicensesResult {
            get {
                return this.getLicensesResultField;
            }
            set {
                this.getLicensesResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable = true)]
    public class ArrayOfunsignedLong {

        private ulong[] unsignedLongField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unsignedLong")]
        public ulong[] unsignedLong {
            get {
                return this.unsignedLongField;
            }
            set {
                this.unsignedLongField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class CreatePostcardOrder {

        private System.Nullable<ulong> zAIDField;

        private bool zAIDFieldSpecified;

        private string zAEmailField;

        private string zAPasswordField;

        private string languageField;

        private Postcard[] postcardsField;

        private PostcardOrder orderInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<ulong> ZAID {
            get {
                return this.zAIDField;
            }
            set {
                this.zAIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZAIDSpecified {
            get {
                return this.zAIDFieldSpecified;
            }
            set {
                this.zAIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ZAEmail {
            get {
                return this.zAEmailField;
            }
            set {
                this.zAEmailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ZAPassword {
            get {
                return this.zAPasswordField;
            }
            set {
                this.zAPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://quaretix.com/insight/account/2013/07/v1")]
        public Postcard[] Postcards {
            get {
                return this.postcardsField;
            }
            set {
                this.postcardsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PostcardOrder OrderInfo {
            get {
                return this.orderInfoField;
            }
            set {
                this.orderInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class CreatePostcardOrderResponse {

        private PostcardResponse createPostcardOrderResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PostcardResponse CreatePostcardOrderResult {
            get {
                return this.createPostcardOrderResultField;
            }
            set {
                this.createPostcardOrderResultField = value;
            }
        }
    }
    }

    namespace Cloud
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/CloudLib")]
        public enum ErrorCode
        {
            [EnumMember]
            None = 0,
            [EnumMember]
            UnknownError = 1,
            [EnumMember]
            NotFound = 2,
            [EnumMember]
            NotAllowed = 3,
            [EnumMember]
            AccountNotFound = 4,
            [EnumMember]
            SizeLimitReached = 5,
            [EnumMember]
            AccessDenied = 6,
            [EnumMember]
            InvalidParams = 7,
            [EnumMember]
            UnauthorizedAccess = 8,
            [EnumMember]
            AlreadyExists = 9,
        }
    }

    public enum ErrorCode
    {
        None = 0,
        UnknownError,
        NotFound,
        NotAllowed,
        RequireAuthorization,
        AccountNotFound,
        SetAccessTokenNotCalled,
        TryItAgain,
        InvalidAccount,
        SharingViolation,
        AccessDenied,

        Renamed = 100000
    }

    [Flags]
    public enum ItemType
    {
        All = -1,
        Folder = 1 << 0,
        File = 1 << 1,
        Root = 1 << 2,
        Service = 1 << 3
    }

    public enum FileType
    {
        Unknown,
        Bitmap,
        AGif,
        Vector,
        Video,
        Audio
    }

    public enum ImageType
    {
        None,
        JPEG
    }

    namespace ContractTypes
    {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class GetNotifications {

        private string accessTokenField;

        private string clientIdField;

        private string deviceIdField;

        private string deviceProfileIdField;

        private bool getDismissedField;

        private bool getDismissedFieldSpecified;

        private NotificationDestinations destinationFilterField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceProfileId {
            get {
                return this.deviceProfileIdField;
            }
            set {
                this.deviceProfileIdField = value;
            }
        }

        /// <remarks/>
        public bool GetDismissed {
            get {
                return this.getDismissedField;
            }
            set {
                this.getDismissedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetDismissedSpecified {
            get {
                return this.getDismissedFieldSpecified;
            }
            set {
                this.getDismissedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public NotificationDestinations DestinationFilter {
            get {
                return this.destinationFilterField;
            }
            set {
                this.destinationFilterField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class GetNotificationsResponse {

        private NotificationsResponse getNotificationsResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public NotificationsResponse GetNotificationsResult {
            get {
                return this.getNotificationsResultField;
            }
            set {
                this.getNotificationsResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class UpdateNotifications {

        private string accessTokenField;

        private string clientIdField;

        private string deviceIdField;

        private string deviceProfileIdField;

        private Notification[] notificationsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceProfileId {
            get {
                return this.deviceProfileIdField;
            }
            set {
                this.deviceProfileIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://quaretix.com/insight/account/2013/07/v1")]
        public Notification[] Notifications {
            get {
                return this.notificationsField;
            }
            set {
                this.notificationsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class UpdateNotificationsResponse {

        private NotificationsResponse updateNotificationsResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public NotificationsResponse UpdateNotificationsResult {
            get {
                return this.updateNotificationsResultField;
            }
            set {
                this.updateNotificationsResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable = true)]
    public class ArrayOfstring {

        private string[] stringField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("string", IsNullable = true)]
        public string[] @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class UpdateApplication {

        private string accessTokenField;

        private string clientIdField;

        private string deviceIdField;

        private string deviceProfileIdField;

        private ApplicationConfiguration configField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceProfileId {
            get {
                return this.deviceProfileIdField;
            }
            set {
                this.deviceProfileIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ApplicationConfiguration Config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class UpdateApplicationResponse {

        private UpdateAppResponse updateApplicationResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public UpdateAppResponse UpdateApplicationResult {
            get {
                return this.updateApplicationResultField;
            }
            set {
                this.updateApplicationResultField = value;
            }
        }
    }
    }

    public enum ChangeType
    {
        Rename = 1,
        Delete = 2,
        UpdateFileStream = 3,
        Create = 4,
        Sort = 5,
        UpdateImage = 6,
        UpdateSecurity = 7
    }

    public interface IService
    {
        bool IsValid();

        Response<Item> Get(string[] path);

        Response<Item[]> Enum(string[] path, ItemType filter);

        Response<Item> CreateFolder(string[] path, string name);

        Response<Item> CreateFile(string[] path, string name, System.IO.Stream stream);

        Response Delete(string[] path);

        Response SortCustom(string[] path, string[] id);

        Response SortByKey(string[] path, string key, bool descOrNewToBegin);

        Response Rename(string[] path, string name);

        Response UpdateFileStream(string[] path, System.IO.Stream stream, string name);

        Response<System.IO.Stream> GetFileStream(string[] path, string name);

        Response<System.IO.Stream> GetImage(string[] path, int width, int height);

        Response UpdateImage(string[] path, System.IO.Stream stream);

        Response OnError(Exception error, string[] path);

        Response CallCustomOp(string[] path, string name, ChangeList changes);

        Response CanMove(string[] src, string[] dst);

        Response CanCopy(string[] src, string[] dst);

        Response Move(string[] src, string[] dst);

        Response Copy(string[] src, string[] dst);

        Response DeleteAltStream(string[] path, string name);
    }

    interface IService_TRANS
    {
        Response<ItemAndPath> TRANS_CreateFile(string[] path, string name, System.IO.Stream stream);

        Response<ItemAndPath> TRANS_UpdateFile(string[] path);

        Response TRANS_UpdateFileStream(string[] path, System.IO.Stream stream, string name);

        Response TRANS_UpdateImage(string[] path, System.IO.Stream stream);

        Response<Item> TRANS_Commit(string[] path);

        Response TRANS_Rollback(string[] path);

        Response TRANS_DeleteAltStream(string[] path, string name);
    }

    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IWcfApiService
    {
        [OperationContract]
        void RefreshAuthorization();

        [OperationContract(IsOneWay = true)]
        void Ping();

        [OperationContract]
        Change[] GetChanges(string[] path, long time, ItemType filter);
        
        [OperationContract]
        Response SetCulture(string culture);

        [OperationContract]
        void SetLogId(string id);

	    [OperationContract]
	    Response SetAccessToken(string token);

        [OperationContract]
        Response<Item> Get(string[] path);

        [OperationContract]
        Response<Item[]> Enum(string[] path, ItemType filter);

        [OperationContract]
        Response<Item> CreateFolder(string[] path, string name);

        [OperationContract]
        Response<Item> CreateFile(string[] path, string name, byte[] bytes);

        [OperationContract]
        Response Delete(string[] path);

        [OperationContract]
        Response SortByKey(string[] path, string key, bool descOrNewToBegin);

        [OperationContract]
        Response SortCustom(string[] path, string[] id);

        [OperationContract]
        Response Rename(string[] path, string name);

        [OperationContract]
        Response UpdateFileStream(string[] path, byte[] bytes, string streamName);

        [OperationContract]
        Response<byte[]> GetFileStream(string[] path, string name);

        [OperationContract]
        Response<byte[]> GetImage(string[] path, int maxWidth, int maxHeight);

        [OperationContract]
        Response CallCustomOp(string[] path, string name);

        [OperationContract]
        void RemoveFromCache(string[] path);

        [OperationContract]
        void OpenConsole();

        [OperationContract]
        Response<string> Pipe_GetImage(string[] path, int maxWidth, int maxHeight);

        [OperationContract]
        Response Pipe_UpdateImage(string[] path, string pipeName);

        [OperationContract]
        Response<Item> Pipe_CreateFile(string[] path, string name, string pipeName);

        [OperationContract]
        Response Pipe_UpdateFileStream(string[] path, string pipeName, string streamName);

        [OperationContract]
        Response<string> Pipe_GetFileStream(string[] path, string name);

        [OperationContract]
        Response<Item> File_CreateFile(string[] path, string name, string filePath);

        [OperationContract]
        Response<Item> File_UpdateFileStream(string[] path, string filePath, string streamName);

        [OperationContract]
        Response DeleteAltStream(string[] path, string name);

        [OperationContract]
        Response CanMove(string[] src, string[] dst);

        [OperationContract]
        Response CanCopy(string[] src, string[] dst);

        [OperationContract]
        Response Move(string[] src, string[] dst);

        [OperationContract]
        Response Copy(string[] src, string[] dst);

        [OperationContract]
        Response Timeout(int timeout);

        [OperationContract]
        Response<byte[]> GetIconStream(string id);

        [OperationContract]
        Response TRANS_IsSupport(string[] path);

        [OperationContract]
        Response<ItemAndPath> TRANS_CreateFile(string[] path, string name, string pipeName);

        [OperationContract]
        Response TRANS_UpdateFileStream(string[] path, string pipeName, string streamName);

        [OperationContract]
        Response TRANS_UpdateImage(string[] path, string pipeName);

        [OperationContract]
        Response<ItemAndPath> TRANS_UpdateFile(string[] path);

        [OperationContract]
        Response<Item> TRANS_Commit(string[] path);

        [OperationContract]
        Response TRANS_Rollback(string[] path);

        [OperationContract]
        Response TRANS_DeleteAltStream(string[] path, string name);
    }
}
