namespace PhotoResizer.WebServiceLicense {
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://license.example/", ConfigurationName="WebServiceLicense.WebServiceLicenseSoap")]
    public interface WebServiceLicenseSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/GetConnectionId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Guid GetConnectionId(string computerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/BackUpAsyn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object BackUpAsyn();

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/BackUp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object BackUp(string backUpType);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/LogError", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string LogError(string inputKey, string message);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/Activate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Activate(out string message, string inputKey, string inputStatValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/GetLicenceXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetLicenceXml(System.Guid connectionId, string statValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/CheckLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckLicense(string inputKey, string inputStatValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/ActivateManual", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ActivateManual(string password, string userEmail, string licenseNumber, string activationCode, string language);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/SendPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object SendPassword(string password, string emailTo, string templateName, string language);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/SendEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object SendEmail(string password, string templateName, string emailTo, System.Data.DataSet dataSet, string language, string attachmentPath);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/GetUserAddress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetUserAddress(out string message, string connectionPassword, string email, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/UpdateEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UpdateEmail(out string message, string connectionPassword, string oldEmailEn, string oldPasswordEn, string newEmailEn, string newPasswordEn);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/UpdateUserAddOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet UpdateUserAddOrder(out string message, string connectionPassword, System.Data.DataSet dsUserOrder);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/CheckUserEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckUserEmail(out string message, string connectionPassword, string email, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://license.example/GetAdwordsInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetAdwordsInfo(string enStatValue);
    }
}
