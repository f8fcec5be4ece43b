#pragma warning disable 1591

namespace Valrovio.VisualFramework.AccountsWebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// Client proxy of the online account login web service (ConnectWebService.asmx, namespace
    /// http://tempuri.org/), at the address callers set in Url (Gl's HOSTED.LOGINURL1/2).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConnectWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class ConnectWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// True when the service knows the account by that name with that password.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login(string accountName, string password) {
            object[] results = this.Invoke("Login", new object[] {
                        accountName,
                        password});
            return ((bool)(results[0]));
        }
    }
}
#pragma warning restore 1591
