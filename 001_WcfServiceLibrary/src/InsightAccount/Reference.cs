namespace WcfServiceLibrary.InsightAccount {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessTokenErrors", Namespace="http://quaretix.example/insight/account/2013/07/v1")]
    public enum AccessTokenErrors {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_REQUEST,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_CLIENT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_GRANT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNAUTHORIZED_CLIENT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCESS_DENIED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNSUPPORTED_RESPONSE_TYPE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNSUPPORTED_GRANT_TYPE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_SCOPE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVER_ERROR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TEMPORARILY_UNAVAILABLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_RESOURCE_OWNER_PASSWORD_CREDENTIALS,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountOperationErrors", Namespace="http://quaretix.example/insight/account/2013/07/v1")]
    public enum AccountOperationErrors {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_ID_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_CREDENTIALS_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_NOT_FOUND,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_ALREADY_EXISTS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_NOT_ACTIVE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_INACTIVE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_BLOCKED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNT_STATE_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVICE_USAGE_BLOCKED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVICE_USAGE_NOT_ACTIVE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVICE_USAGE_STATE_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DETAIL_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DETAIL_CODE_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DETAIL_VALUE_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DETAIL_VALUE_OUT_OF_RANGE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DETAIL_TYPE_UNKNOWN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNIQUE_DETAIL_DUPLICITY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LICENSE_NUMBER_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PRODUCT_REG_DATA_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVOICE_ID_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVOICE_ASSOCIATION_NOT_FOUND,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVOICE_PRINTING_FAILED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LICENSE_NOT_ASSIGNABLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCOUNTS_NOT_MERGEABLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORDER_NOT_FOUND,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POSTCARD_INVALID_PURCHASE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POSTCARD_INVALID_COUNT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POSTCARD_INVALID_ARGUMENTS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POSTCARD_BUNDLE_NOT_FOUND,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POSTCARD_BUNDLE_SEALED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LICENSE_ID_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LICENSE_NOT_ASSIGNED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTIVATION_CODE_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTIVATION_CODE_DESTINATION_ACCOUNT_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_ARGUMENTS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LICENSE_USAGE_ID_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LICENSE_PROPOSAL_ID_INVALID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTIVATION_CODE_ALREADY_APPLIED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTIVATION_CODE_REVOKED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountOperationFlags", Namespace="http://quaretix.example/insight/account/2013/07/v1")]
    [System.FlagsAttribute()]
    public enum AccountOperationFlags {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CREATE_IF_NOT_AVAILABLE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CREATE_DORMANT = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUPPRESS_NOTIFICATION = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        REQUEST_EMAIL_CONFIRMATION = 8,
    }
}
