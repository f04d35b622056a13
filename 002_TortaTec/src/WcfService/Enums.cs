namespace TortaTec.WcfService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    public enum FileType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bitmap = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AGif = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vector = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Video = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Audio = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeType", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    public enum ChangeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rename = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateFileStream = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Create = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sort = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateImage = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateSecurity = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibrary")]
    public enum ErrorCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAllowed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RequireAuthorization = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountNotFound = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetAccessTokenNotCalled = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TryItAgain = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidAccount = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SharingViolation = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Renamed = 100000,
    }
}
