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
}
