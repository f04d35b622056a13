namespace WcfServiceLibrary.Cloud {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemType", Namespace="http://schemas.datacontract.org/2004/07/CloudWeb.Services.v1")]
    [System.FlagsAttribute()]
    public enum ItemType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        File = 2,
    }
}

namespace WcfServiceLibrary.Cloud {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Cloud.IApi")]
    public interface IApi {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/GetConfig", ReplyAction="http://tempuri.org/IApi/GetConfigResponse")]
        WcfServiceLibrary.Cloud.ResponseOfConfigjHTZV7no GetConfig(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/GetConfig", ReplyAction="http://tempuri.org/IApi/GetConfigResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfConfigjHTZV7no> GetConfigAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/CreateFolder", ReplyAction="http://tempuri.org/IApi/CreateFolderResponse")]
        WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no CreateFolder(string token, string parentId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/CreateFolder", ReplyAction="http://tempuri.org/IApi/CreateFolderResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no> CreateFolderAsync(string token, string parentId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Delete", ReplyAction="http://tempuri.org/IApi/DeleteResponse")]
        WcfServiceLibrary.Cloud.EmptyResponse Delete(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Delete", ReplyAction="http://tempuri.org/IApi/DeleteResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.EmptyResponse> DeleteAsync(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/DeleteAltStream", ReplyAction="http://tempuri.org/IApi/DeleteAltStreamResponse")]
        WcfServiceLibrary.Cloud.EmptyResponse DeleteAltStream(string token, string id, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/DeleteAltStream", ReplyAction="http://tempuri.org/IApi/DeleteAltStreamResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.EmptyResponse> DeleteAltStreamAsync(string token, string id, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Move", ReplyAction="http://tempuri.org/IApi/MoveResponse")]
        WcfServiceLibrary.Cloud.EmptyResponse Move(string token, string id, string destId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Move", ReplyAction="http://tempuri.org/IApi/MoveResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.EmptyResponse> MoveAsync(string token, string id, string destId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Copy", ReplyAction="http://tempuri.org/IApi/CopyResponse")]
        WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no Copy(string token, string id, string destId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Copy", ReplyAction="http://tempuri.org/IApi/CopyResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no> CopyAsync(string token, string id, string destId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Rename", ReplyAction="http://tempuri.org/IApi/RenameResponse")]
        WcfServiceLibrary.Cloud.EmptyResponse Rename(string token, string id, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Rename", ReplyAction="http://tempuri.org/IApi/RenameResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.EmptyResponse> RenameAsync(string token, string id, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/GetAccount", ReplyAction="http://tempuri.org/IApi/GetAccountResponse")]
        WcfServiceLibrary.Cloud.ResponseOfAccountjHTZV7no GetAccount(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/GetAccount", ReplyAction="http://tempuri.org/IApi/GetAccountResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfAccountjHTZV7no> GetAccountAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/GetRoot", ReplyAction="http://tempuri.org/IApi/GetRootResponse")]
        WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no GetRoot(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/GetRoot", ReplyAction="http://tempuri.org/IApi/GetRootResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no> GetRootAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Get", ReplyAction="http://tempuri.org/IApi/GetResponse")]
        WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no Get(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Get", ReplyAction="http://tempuri.org/IApi/GetResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no> GetAsync(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Enum", ReplyAction="http://tempuri.org/IApi/EnumResponse")]
        WcfServiceLibrary.Cloud.ResponseOfArrayOfItemjHTZV7no Enum(string token, string id, WcfServiceLibrary.Cloud.ItemType filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/Enum", ReplyAction="http://tempuri.org/IApi/EnumResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfArrayOfItemjHTZV7no> EnumAsync(string token, string id, WcfServiceLibrary.Cloud.ItemType filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/CreateTemp", ReplyAction="http://tempuri.org/IApi/CreateTempResponse")]
        WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no CreateTemp(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/CreateTemp", ReplyAction="http://tempuri.org/IApi/CreateTempResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no> CreateTempAsync(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/CommitTemp", ReplyAction="http://tempuri.org/IApi/CommitTempResponse")]
        WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no CommitTemp(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/CommitTemp", ReplyAction="http://tempuri.org/IApi/CommitTempResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.ResponseOfItemjHTZV7no> CommitTempAsync(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/RollbackTemp", ReplyAction="http://tempuri.org/IApi/RollbackTempResponse")]
        WcfServiceLibrary.Cloud.Response RollbackTemp(string token, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApi/RollbackTemp", ReplyAction="http://tempuri.org/IApi/RollbackTempResponse")]
        System.Threading.Tasks.Task<WcfServiceLibrary.Cloud.Response> RollbackTempAsync(string token, string id);
    }
}
