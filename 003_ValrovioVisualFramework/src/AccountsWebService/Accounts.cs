#pragma warning disable 1591

namespace Valrovio.VisualFramework.AccountsWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Client proxy of the Accounts web service (Accounts.asmx, namespace http://tempuri.org/).
    /// Holds the web methods the forms call; callers set Url before the first call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountsSoap", Namespace="http://tempuri.org/")]
    public partial class Accounts : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The default address, used until a caller sets Url: the program's .config appSettings
        /// "HOSTED.ACCOUNTURL" where given, else the vendor's service.
        /// </summary>
        public Accounts() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["HOSTED.ACCOUNTURL"] ?? "https://apps1.vendor.example/account/Accounts.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentPlanDescription", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCurrentPlanDescription(string accountName) {
            object[] results = this.Invoke("GetCurrentPlanDescription", new object[] {
                        accountName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentMobileLicenses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCurrentMobileLicenses(string accountName) {
            object[] results = this.Invoke("GetCurrentMobileLicenses", new object[] {
                        accountName});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentComputerLicenses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCurrentComputerLicenses(string accountName) {
            object[] results = this.Invoke("GetCurrentComputerLicenses", new object[] {
                        accountName});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentCalendars", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCurrentCalendars(string accountName) {
            object[] results = this.Invoke("GetCurrentCalendars", new object[] {
                        accountName});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductIdByComputerCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductIdByComputerCount(int computers, System.Guid categoryId) {
            object[] results = this.Invoke("GetProductIdByComputerCount", new object[] {
                        computers,
                        categoryId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CustomerUpgradePlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CustomerUpgradePlan(System.Guid productId, string userEmail, string password, int computers, int mobileDevices, int monthsToPay) {
            object[] results = this.Invoke("CustomerUpgradePlan", new object[] {
                        productId,
                        userEmail,
                        password,
                        computers,
                        mobileDevices,
                        monthsToPay});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNumberOfCalendars", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNumberOfCalendars(int computers, System.Guid categoryId) {
            object[] results = this.Invoke("GetNumberOfCalendars", new object[] {
                        computers,
                        categoryId});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCalculateProductPrices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CalculateProductPrices GetCalculateProductPrices(string categoryId, int computers, int mobileDevices, int calendars, int months) {
            object[] results = this.Invoke("GetCalculateProductPrices", new object[] {
                        categoryId,
                        computers,
                        mobileDevices,
                        calendars,
                        months});
            return ((CalculateProductPrices)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class lead {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class job {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class po {
    }
}
#pragma warning restore 1591
