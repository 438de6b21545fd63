namespace RalsaRio {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.ServiceContractAttribute(Namespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", ConfigurationName="IAccountManagementJaxRPC")]
    public interface IAccountManagementJaxRPC {
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        reissueCardResponse reissueCard(reissueCardRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        getCommentCategoriesResponse getCommentCategories(getCommentCategoriesRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        closeEscalationResponse closeEscalation(closeEscalationRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        addCommentEscalationResponse addCommentEscalation(addCommentEscalationRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        getCommentTypesByCategoryResponse getCommentTypesByCategory(getCommentTypesByCategoryRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        getCommentTypesResponse getCommentTypes(getCommentTypesRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        getEscalationAssigneesResponse getEscalationAssignees(getEscalationAssigneesRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        accountInquiryResponse accountInquiry(accountInquiryRequest request);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EscalationAssigneeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CommentHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesCategoryValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetCsaInquiryTypesByInquiryCategoryValue))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded, SupportFaults=true)]
        updateAccountProfileResponse updateAccountProfile(updateAccountProfileRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="reissueCard", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class reissueCardRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="reissueCardResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class reissueCardResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getCommentCategories", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getCommentCategoriesRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getCommentCategoriesResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getCommentCategoriesResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="closeEscalation", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class closeEscalationRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="closeEscalationResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class closeEscalationResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="addCommentEscalation", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class addCommentEscalationRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="addCommentEscalationResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class addCommentEscalationResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getCommentTypesByCategory", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getCommentTypesByCategoryRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getCommentTypesByCategoryResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getCommentTypesByCategoryResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getCommentTypes", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getCommentTypesRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getCommentTypesResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getCommentTypesResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getEscalationAssignees", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getEscalationAssigneesRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="getEscalationAssigneesResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class getEscalationAssigneesResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="updateAccountProfile", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class updateAccountProfileRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="updateAccountProfileResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class updateAccountProfileResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="accountInquiry", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class accountInquiryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string application_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string card_number;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string puid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string ppd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string mobile_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public int balance_detail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public int journal_detail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public int registration_detail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public int start_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public int end_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public int max_items;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
     System.ServiceModel.MessageContractAttribute(WrapperName="accountInquiryResponse", WrapperNamespace="http://cardservices.example:9323/CardManagementV3/services/AccountManagement", IsWrapped=true)]
    public partial class accountInquiryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public RalsaRio.com.evvorio.www.AccountInquiryResult accountInquiryReturn;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class EscalationAssigneeValue {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class PaymentDetail {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class TransactionDetail {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class CommentHistory {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class GetCsaInquiryTypesCategoryValue {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class GetCsaInquiryTypesByInquiryCategoryValue {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AccountManagementJaxRPCClient : System.ServiceModel.ClientBase<IAccountManagementJaxRPC>, IAccountManagementJaxRPC {
        
        public AccountManagementJaxRPCClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(System.Environment.GetEnvironmentVariable("RALSARIO_ACCOUNT_MANAGEMENT_URL") ?? "http://cardservices.example:9323/CardManagementV3/services/AccountManagement")) {
        }
        
        public reissueCardResponse reissueCard(reissueCardRequest request) {
            return base.Channel.reissueCard(request);
        }
        
        public getCommentCategoriesResponse getCommentCategories(getCommentCategoriesRequest request) {
            return base.Channel.getCommentCategories(request);
        }
        
        public closeEscalationResponse closeEscalation(closeEscalationRequest request) {
            return base.Channel.closeEscalation(request);
        }
        
        public addCommentEscalationResponse addCommentEscalation(addCommentEscalationRequest request) {
            return base.Channel.addCommentEscalation(request);
        }
        
        public getCommentTypesByCategoryResponse getCommentTypesByCategory(getCommentTypesByCategoryRequest request) {
            return base.Channel.getCommentTypesByCategory(request);
        }
        
        public getCommentTypesResponse getCommentTypes(getCommentTypesRequest request) {
            return base.Channel.getCommentTypes(request);
        }
        
        public getEscalationAssigneesResponse getEscalationAssignees(getEscalationAssigneesRequest request) {
            return base.Channel.getEscalationAssignees(request);
        }
        
        public accountInquiryResponse accountInquiry(accountInquiryRequest request) {
            return base.Channel.accountInquiry(request);
        }
        
        public updateAccountProfileResponse updateAccountProfile(updateAccountProfileRequest request) {
            return base.Channel.updateAccountProfile(request);
        }
    }
}

namespace RalsaRio.com.evvorio.www {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class Response {
        
        public int code;
        
        public string message;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class AccountInquiryResult {
        
        public Response response;
        
        public Balance balance;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0"),
     System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.evvorio.com")]
    public partial class Balance {
        
        public decimal balance_available;
    }
}
