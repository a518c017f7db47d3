namespace zalsaVel.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class LoginType {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string userName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string passWord { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string appStr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class UserDataType {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public base64BinaryData binaryData { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class base64BinaryData {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string contentType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class eFaturaWebServiceResultType {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int resultCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultMsg { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> errorCode { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ServiceResult { }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class AccountService { }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ClientAuthModel { }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ServiceUpdateStatus { }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class AccountAliasUpdate { }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ServiceActivationStart { }
}
