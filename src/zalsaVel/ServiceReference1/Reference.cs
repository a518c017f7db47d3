namespace zalsaVel.ServiceReference1 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UserAccountServiceClient : System.ServiceModel.ClientBase<IUserAccountService>, IUserAccountService {
        
        public UserAccountServiceClient() {
        }
        
        public UserAccountServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserAccountServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserAccountServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserAccountServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public UserDataType GetUserAccountDataEx(out UserAccountSignProcType signProcType, LoginType login) {
            return base.Channel.GetUserAccountDataEx(out signProcType, login);
        }
        
        public void UpdateUserAccountDataEx(LoginType login, UserDataType userData, System.DateTime activationDate) {
            base.Channel.UpdateUserAccountDataEx(login, userData, activationDate);
        }
        
        public System.Collections.Generic.Dictionary<UserAccountSignProcType, string> GetUserAccountServicesList(LoginType login) {
            return base.Channel.GetUserAccountServicesList(login);
        }
        
        public UserDataType GetUserAccountServiceData(LoginType login, UserAccountSignProcType procType) {
            return base.Channel.GetUserAccountServiceData(login, procType);
        }
        
        public void UpdateUserAccountServiceData(LoginType login, UserDataType userData, UserAccountSignProcType procType) {
            base.Channel.UpdateUserAccountServiceData(login, userData, procType);
        }
        
        public eFaturaWebServiceResultType UserTitleValidation(LoginType login, string vknTckn, string title) {
            return base.Channel.UserTitleValidation(login, vknTckn, title);
        }
        
        public eFaturaWebServiceResultType UpdateUserTitle(LoginType login, string vknTckn, string title, byte[] sicilPdf) {
            return base.Channel.UpdateUserTitle(login, vknTckn, title, sicilPdf);
        }
        
        public ServiceResult GetAccountServices(out AccountService[] accountServiceList, ClientAuthModel authModel) {
            return base.Channel.GetAccountServices(out accountServiceList, authModel);
        }
        
        public ServiceResult UpdateAccountAlias(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, AccountAliasUpdate[] serviceList) {
            return base.Channel.UpdateAccountAlias(out updateResultList, authModel, serviceList);
        }
        
        public ServiceResult UpdateServiceActivationDate(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, ServiceActivationStart[] serviceList) {
            return base.Channel.UpdateServiceActivationDate(out updateResultList, authModel, serviceList);
        }
        
        public ServiceResult StartServiceActivation(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, ServiceActivationStart[] serviceList) {
            return base.Channel.StartServiceActivation(out updateResultList, authModel, serviceList);
        }
        
        public eFaturaWebServiceResultType HasNeviChangedSameVkn(LoginType login, string vknTckn, UserAccountSignProcType procType) {
            return base.Channel.HasNeviChangedSameVkn(login, vknTckn, procType);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IUserAccountService")]
    public interface IUserAccountService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/GetUserAccountDataEx", ReplyAction="http://tempuri.org/IUserAccountService/GetUserAccountDataExResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="userData")]
        UserDataType GetUserAccountDataEx(out UserAccountSignProcType signProcType, LoginType login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/UpdateUserAccountDataEx", ReplyAction="http://tempuri.org/IUserAccountService/UpdateUserAccountDataExResponse")]
        void UpdateUserAccountDataEx(LoginType login, UserDataType userData, System.DateTime activationDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/GetUserAccountServicesList", ReplyAction="http://tempuri.org/IUserAccountService/GetUserAccountServicesListResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="procTypesList")]
        System.Collections.Generic.Dictionary<UserAccountSignProcType, string> GetUserAccountServicesList(LoginType login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/GetUserAccountServiceData", ReplyAction="http://tempuri.org/IUserAccountService/GetUserAccountServiceDataResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="userData")]
        UserDataType GetUserAccountServiceData(LoginType login, UserAccountSignProcType procType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/UpdateUserAccountServiceData", ReplyAction="http://tempuri.org/IUserAccountService/UpdateUserAccountServiceDataResponse")]
        void UpdateUserAccountServiceData(LoginType login, UserDataType userData, UserAccountSignProcType procType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/UserTitleValidation", ReplyAction="http://tempuri.org/IUserAccountService/UserTitleValidationResponse")]
        eFaturaWebServiceResultType UserTitleValidation(LoginType login, string vknTckn, string title);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/UpdateUserTitle", ReplyAction="http://tempuri.org/IUserAccountService/UpdateUserTitleResponse")]
        eFaturaWebServiceResultType UpdateUserTitle(LoginType login, string vknTckn, string title, byte[] sicilPdf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/GetAccountServices", ReplyAction="http://tempuri.org/IUserAccountService/GetAccountServicesResponse")]
        ServiceResult GetAccountServices(out AccountService[] accountServiceList, ClientAuthModel authModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/UpdateAccountAlias", ReplyAction="http://tempuri.org/IUserAccountService/UpdateAccountAliasResponse")]
        ServiceResult UpdateAccountAlias(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, AccountAliasUpdate[] serviceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/UpdateServiceActivationDate", ReplyAction="http://tempuri.org/IUserAccountService/UpdateServiceActivationDateResponse")]
        ServiceResult UpdateServiceActivationDate(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, ServiceActivationStart[] serviceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/StartServiceActivation", ReplyAction="http://tempuri.org/IUserAccountService/StartServiceActivationResponse")]
        ServiceResult StartServiceActivation(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, ServiceActivationStart[] serviceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAccountService/HasNeviChangedSameVkn", ReplyAction="http://tempuri.org/IUserAccountService/HasNeviChangedSameVknResponse")]
        eFaturaWebServiceResultType HasNeviChangedSameVkn(LoginType login, string vknTckn, UserAccountSignProcType procType);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccountSignProcType", Namespace="http://schemas.datacontract.org/2004/07/jalriLio.eFatura.Common.Enums")]
    public enum UserAccountSignProcType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROCESS = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CANCEL = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGEPROCESS = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGECANCEL = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVEPROCESS = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVECANCEL = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVESTORAGEPROCESS = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVESTORAGECANCEL = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EBOOKPROCESS = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHPROCESS = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHCANCEL = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHSTORAGEPROCESS = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHSTORAGECANCEL = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVOUCHERPROCESS = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVOUCHERCANCEL = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVOUCHERSTORAGEPROCESS = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVOUCHERSTORAGECANCEL = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPRECEIPTPROCESS = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPRECEIPTCANCEL = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPRECEIPTSTORAGEPROCESS = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPRECEIPTSTORAGECANCEL = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OLDGENERATIONOKCPROCESS = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OLDGENERATIONOKCCANCEL = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWGENERATIONOKCPROCESS = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWGENERATIONOKCCANCEL = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTPROCESS = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTCANCEL = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTSTORAGEPROCESS = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTSTORAGECANCEL = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEARCHIVEPROCESS = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEARCHIVECANCEL = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEDESPATCHPROCESS = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEDESPATCHCANCEL = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEDESPATCHSTORAGEPROCESS = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEDESPATCHSTORAGECANCEL = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTESEVOUCHERPROCESS = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTESEVOUCHERCANCEL = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEPRECEIPTPROCESS = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEPRECEIPTCANCEL = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEARCHIVESTORAGEPROCESS = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEARCHIVESTORAGECANCEL = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTESEVOUCHERSTORAGEPROCESS = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTESEVOUCHERSTORAGECANCEL = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEPRECEIPTSTORAGEPROCESS = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEPRECEIPTSTORAGECANCEL = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVEPROCESS = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVECANCEL = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE1000PROCESS = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE1000CANCEL = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE2000PROCESS = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE2000CANCEL = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE250PROCESS = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE250CANCEL = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EADISYONPROCESS = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EADISYONCANCEL = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATORPKPROCESS = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATORPKCANCEL = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATORGBPROCESS = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATORGBCANCEL = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHPKPROCESS = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHPKCANCEL = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHGBPROCESS = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHGBCANCEL = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVEDEMOPROCESS = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVEDEMOCANCEL = 65,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccountServiceType", Namespace="http://schemas.datacontract.org/2004/07/CommonLib")]
    public enum UserAccountServiceType : byte {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 255,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATOR = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATORPKSERVICE = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTEGRATORGBSERVICE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVE = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EBOOK = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MAILING = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MUTABAKAT = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MT940 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARSIVSMS = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EFATURAMAILING = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alneria_Mypos = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alneria_WireCard = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GBEINVOICEEXCH = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN15 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN16 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN17 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN18 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN19 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCH = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHSTORAGE = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVOUCHER = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPRECEIPT = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVESTORAGE = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWGENERATIONOKC = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OLDGENERATIONOKC = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISG = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ECOMMERCE = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVOUCHERSTORAGE = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPRECEIPTSTORAGE = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTHORITYANDDEPARTMENTMAILING = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMAILHASPDFATTACMENT = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESMMMAILING = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMMMAILING = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHMAILING = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EBOOKSTORAGE = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EIRSALIYESMS = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTINVOICE = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTINVOICESTORAGE = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEARCHIVE_INVOICE = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEARCHIVE_INVOICESTORAGE = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTDESPATCHADVICE = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTDESPATCHADVICESTORAGE = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEPRECEIPT = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTEPRECEIPTSTORAGE = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTESMM = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOBILEPAYMENTESMMSTORAGE = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE = 63,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE1000 = 65,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE2000 = 66,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVE250 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EADISYON = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EBOOKAPPLICATION = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHPKSERVICE = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDESPATCHGBSERVICE = 73,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEWTESTEARCHIVEDEMO = 74,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccountServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/jalriLio.eFatura.Common.Enums")]
    public enum UserAccountServiceStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROCESSING = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTIVATED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        USERSIGNWAITING = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GIBSENDPROCESSING = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GIBRECVPROCESSING = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GIBSENDPROCESSINGCANCEL = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CANCELLING = -2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CANCELLED = -3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVICEOPENINGERROR = -4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVICECLOSINGERROR = -5,
    }
}
