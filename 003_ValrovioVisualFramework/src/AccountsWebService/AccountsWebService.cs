#pragma warning disable 1591

namespace Valrovio.VisualFramework.AccountsWebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class customer {
        
        private System.Guid customer_customer_idField;
        
        private string customer_customerlastnameField;
        
        private string customer_customerfirstnameField;
        
        private string customer_customeraddressField;
        
        private string customer_customeraddress2Field;
        
        private string customer_customercityField;
        
        private string customer_customerstateField;
        
        private string customer_customerzipField;
        
        private string customer_customerlocationField;
        
        private string customer_customerhomephoneField;
        
        private string customer_customernoteField;
        
        private string customer_customerworkphoneField;
        
        private System.Nullable<bool> customer_customermailinglistField;
        
        private string customer_customermobilephoneField;
        
        private string customer_customeremailaddressField;
        
        private System.Nullable<System.DateTime> customer_created_tmField;
        
        private System.Nullable<System.DateTime> customer_modified_tmField;
        
        private System.Nullable<double> customer_customer_id_oldField;
        
        private string customer_customercompanynameField;
        
        private string customer_customercountryField;
        
        private string customer_customerprovinceField;
        
        private System.Nullable<bool> customer_customerclientlistField;
        
        private string customer_customerinitialsField;
        
        private string customer_wherepurchasedField;
        
        private string customer_hearaboutsoftwareField;
        
        private System.Nullable<bool> customer_extralicenseinfoField;
        
        private System.Nullable<bool> customer_phonesupportinfoField;
        
        private System.Nullable<bool> customer_upgradeprotectioninfoField;
        
        private string customer_passwordField;
        
        private string customer_ipaddressField;
        
        private string customer_applicationField;
        
        private System.Nullable<bool> customer_donotsolicitField;
        
        private System.Nullable<System.Guid> customer_billing_idField;
        
        private System.Nullable<System.Guid> customer_industrycode_idField;
        
        private System.Nullable<bool> customer_fakeinformationField;
        
        private System.Nullable<bool> customer_incompleteinformationField;
        
        private System.Nullable<int> customer_annualrevenueField;
        
        private System.Nullable<int> customer_employeesField;
        
        private System.Nullable<double> customer_latitudeField;
        
        private System.Nullable<double> customer_longitudeField;
        
        private System.Nullable<int> customer_minnumberofpcsField;
        
        private System.Nullable<int> customer_maxnumberofpcsField;
        
        private System.Nullable<int> customer_numberoflocationsField;
        
        private System.Nullable<bool> customer_isfranchiseField;
        
        private System.Nullable<int> customer_yearestablishedField;
        
        private System.Nullable<int> customer_naicscodeField;
        
        private System.Nullable<int> customer_siccodeField;
        
        private System.Nullable<bool> customer_imputedaddressinfoField;
        
        private System.Nullable<int> customer_postalconfidenceField;
        
        private string customer_countryisoField;
        
        private string customer_ispField;
        
        private string customer_organizationField;
        
        private string customer_usertypeField;
        
        private System.Nullable<int> customer_averageincomeField;
        
        private System.Nullable<int> customer_populationdensityField;
        
        private System.Nullable<int> customer_accuracyradiusField;
        
        private System.Nullable<int> customer_cityconfidenceField;
        
        private System.Nullable<int> customer_stateconfidenceField;
        
        private System.Nullable<int> customer_countryconfidenceField;
        
        private string customer_addressinfosourceimputedField;
        
        private System.Nullable<System.DateTime> customer_createdpst_tmField;
        
        private System.Nullable<System.DateTime> customer_modifiedpst_tmField;
        
        private System.Nullable<System.Guid> customer_original_customer_idField;
        
        private System.Nullable<System.DateTime> customer_nextcalldateField;
        
        private System.Nullable<System.Guid> customer_primaryfeature_idField;
        
        private System.Nullable<System.Guid> customer_secondaryfeature_idField;
        
        private string customer_extensionField;
        
        private System.Nullable<System.Guid> customer_status_idField;
        
        private System.Nullable<System.Guid> customer_thirdfeature_idField;
        
        private System.Nullable<System.Guid> customer_fourthfeature_idField;
        
        private System.Nullable<System.Guid> customer_competitor_idField;
        
        private System.Nullable<System.Guid> customer_reasonnotused_idField;
        
        private order[] ordersField;
        
        private billing[] billingsField;
        
        private licensekey[] licensekeysField;
        
        private lead[] leadsField;
        
        private industrycode industrycodeField;
        
        /// <remarks/>
        public System.Guid customer_customer_id {
            get {
                return this.customer_customer_idField;
            }
            set {
                this.customer_customer_idField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerlastname {
            get {
                return this.customer_customerlastnameField;
            }
            set {
                this.customer_customerlastnameField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerfirstname {
            get {
                return this.customer_customerfirstnameField;
            }
            set {
                this.customer_customerfirstnameField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customeraddress {
            get {
                return this.customer_customeraddressField;
            }
            set {
                this.customer_customeraddressField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customeraddress2 {
            get {
                return this.customer_customeraddress2Field;
            }
            set {
                this.customer_customeraddress2Field = value;
            }
        }
        
        /// <remarks/>
        public string customer_customercity {
            get {
                return this.customer_customercityField;
            }
            set {
                this.customer_customercityField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerstate {
            get {
                return this.customer_customerstateField;
            }
            set {
                this.customer_customerstateField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerzip {
            get {
                return this.customer_customerzipField;
            }
            set {
                this.customer_customerzipField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerlocation {
            get {
                return this.customer_customerlocationField;
            }
            set {
                this.customer_customerlocationField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerhomephone {
            get {
                return this.customer_customerhomephoneField;
            }
            set {
                this.customer_customerhomephoneField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customernote {
            get {
                return this.customer_customernoteField;
            }
            set {
                this.customer_customernoteField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerworkphone {
            get {
                return this.customer_customerworkphoneField;
            }
            set {
                this.customer_customerworkphoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_customermailinglist {
            get {
                return this.customer_customermailinglistField;
            }
            set {
                this.customer_customermailinglistField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customermobilephone {
            get {
                return this.customer_customermobilephoneField;
            }
            set {
                this.customer_customermobilephoneField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customeremailaddress {
            get {
                return this.customer_customeremailaddressField;
            }
            set {
                this.customer_customeremailaddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> customer_created_tm {
            get {
                return this.customer_created_tmField;
            }
            set {
                this.customer_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> customer_modified_tm {
            get {
                return this.customer_modified_tmField;
            }
            set {
                this.customer_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> customer_customer_id_old {
            get {
                return this.customer_customer_id_oldField;
            }
            set {
                this.customer_customer_id_oldField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customercompanyname {
            get {
                return this.customer_customercompanynameField;
            }
            set {
                this.customer_customercompanynameField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customercountry {
            get {
                return this.customer_customercountryField;
            }
            set {
                this.customer_customercountryField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerprovince {
            get {
                return this.customer_customerprovinceField;
            }
            set {
                this.customer_customerprovinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_customerclientlist {
            get {
                return this.customer_customerclientlistField;
            }
            set {
                this.customer_customerclientlistField = value;
            }
        }
        
        /// <remarks/>
        public string customer_customerinitials {
            get {
                return this.customer_customerinitialsField;
            }
            set {
                this.customer_customerinitialsField = value;
            }
        }
        
        /// <remarks/>
        public string customer_wherepurchased {
            get {
                return this.customer_wherepurchasedField;
            }
            set {
                this.customer_wherepurchasedField = value;
            }
        }
        
        /// <remarks/>
        public string customer_hearaboutsoftware {
            get {
                return this.customer_hearaboutsoftwareField;
            }
            set {
                this.customer_hearaboutsoftwareField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_extralicenseinfo {
            get {
                return this.customer_extralicenseinfoField;
            }
            set {
                this.customer_extralicenseinfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_phonesupportinfo {
            get {
                return this.customer_phonesupportinfoField;
            }
            set {
                this.customer_phonesupportinfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_upgradeprotectioninfo {
            get {
                return this.customer_upgradeprotectioninfoField;
            }
            set {
                this.customer_upgradeprotectioninfoField = value;
            }
        }
        
        /// <remarks/>
        public string customer_password {
            get {
                return this.customer_passwordField;
            }
            set {
                this.customer_passwordField = value;
            }
        }
        
        /// <remarks/>
        public string customer_ipaddress {
            get {
                return this.customer_ipaddressField;
            }
            set {
                this.customer_ipaddressField = value;
            }
        }
        
        /// <remarks/>
        public string customer_application {
            get {
                return this.customer_applicationField;
            }
            set {
                this.customer_applicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_donotsolicit {
            get {
                return this.customer_donotsolicitField;
            }
            set {
                this.customer_donotsolicitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_billing_id {
            get {
                return this.customer_billing_idField;
            }
            set {
                this.customer_billing_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_industrycode_id {
            get {
                return this.customer_industrycode_idField;
            }
            set {
                this.customer_industrycode_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_fakeinformation {
            get {
                return this.customer_fakeinformationField;
            }
            set {
                this.customer_fakeinformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_incompleteinformation {
            get {
                return this.customer_incompleteinformationField;
            }
            set {
                this.customer_incompleteinformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_annualrevenue {
            get {
                return this.customer_annualrevenueField;
            }
            set {
                this.customer_annualrevenueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_employees {
            get {
                return this.customer_employeesField;
            }
            set {
                this.customer_employeesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> customer_latitude {
            get {
                return this.customer_latitudeField;
            }
            set {
                this.customer_latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> customer_longitude {
            get {
                return this.customer_longitudeField;
            }
            set {
                this.customer_longitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_minnumberofpcs {
            get {
                return this.customer_minnumberofpcsField;
            }
            set {
                this.customer_minnumberofpcsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_maxnumberofpcs {
            get {
                return this.customer_maxnumberofpcsField;
            }
            set {
                this.customer_maxnumberofpcsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_numberoflocations {
            get {
                return this.customer_numberoflocationsField;
            }
            set {
                this.customer_numberoflocationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_isfranchise {
            get {
                return this.customer_isfranchiseField;
            }
            set {
                this.customer_isfranchiseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_yearestablished {
            get {
                return this.customer_yearestablishedField;
            }
            set {
                this.customer_yearestablishedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_naicscode {
            get {
                return this.customer_naicscodeField;
            }
            set {
                this.customer_naicscodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_siccode {
            get {
                return this.customer_siccodeField;
            }
            set {
                this.customer_siccodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> customer_imputedaddressinfo {
            get {
                return this.customer_imputedaddressinfoField;
            }
            set {
                this.customer_imputedaddressinfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_postalconfidence {
            get {
                return this.customer_postalconfidenceField;
            }
            set {
                this.customer_postalconfidenceField = value;
            }
        }
        
        /// <remarks/>
        public string customer_countryiso {
            get {
                return this.customer_countryisoField;
            }
            set {
                this.customer_countryisoField = value;
            }
        }
        
        /// <remarks/>
        public string customer_isp {
            get {
                return this.customer_ispField;
            }
            set {
                this.customer_ispField = value;
            }
        }
        
        /// <remarks/>
        public string customer_organization {
            get {
                return this.customer_organizationField;
            }
            set {
                this.customer_organizationField = value;
            }
        }
        
        /// <remarks/>
        public string customer_usertype {
            get {
                return this.customer_usertypeField;
            }
            set {
                this.customer_usertypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_averageincome {
            get {
                return this.customer_averageincomeField;
            }
            set {
                this.customer_averageincomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_populationdensity {
            get {
                return this.customer_populationdensityField;
            }
            set {
                this.customer_populationdensityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_accuracyradius {
            get {
                return this.customer_accuracyradiusField;
            }
            set {
                this.customer_accuracyradiusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_cityconfidence {
            get {
                return this.customer_cityconfidenceField;
            }
            set {
                this.customer_cityconfidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_stateconfidence {
            get {
                return this.customer_stateconfidenceField;
            }
            set {
                this.customer_stateconfidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> customer_countryconfidence {
            get {
                return this.customer_countryconfidenceField;
            }
            set {
                this.customer_countryconfidenceField = value;
            }
        }
        
        /// <remarks/>
        public string customer_addressinfosourceimputed {
            get {
                return this.customer_addressinfosourceimputedField;
            }
            set {
                this.customer_addressinfosourceimputedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> customer_createdpst_tm {
            get {
                return this.customer_createdpst_tmField;
            }
            set {
                this.customer_createdpst_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> customer_modifiedpst_tm {
            get {
                return this.customer_modifiedpst_tmField;
            }
            set {
                this.customer_modifiedpst_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_original_customer_id {
            get {
                return this.customer_original_customer_idField;
            }
            set {
                this.customer_original_customer_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> customer_nextcalldate {
            get {
                return this.customer_nextcalldateField;
            }
            set {
                this.customer_nextcalldateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_primaryfeature_id {
            get {
                return this.customer_primaryfeature_idField;
            }
            set {
                this.customer_primaryfeature_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_secondaryfeature_id {
            get {
                return this.customer_secondaryfeature_idField;
            }
            set {
                this.customer_secondaryfeature_idField = value;
            }
        }
        
        /// <remarks/>
        public string customer_extension {
            get {
                return this.customer_extensionField;
            }
            set {
                this.customer_extensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_status_id {
            get {
                return this.customer_status_idField;
            }
            set {
                this.customer_status_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_thirdfeature_id {
            get {
                return this.customer_thirdfeature_idField;
            }
            set {
                this.customer_thirdfeature_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_fourthfeature_id {
            get {
                return this.customer_fourthfeature_idField;
            }
            set {
                this.customer_fourthfeature_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_competitor_id {
            get {
                return this.customer_competitor_idField;
            }
            set {
                this.customer_competitor_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> customer_reasonnotused_id {
            get {
                return this.customer_reasonnotused_idField;
            }
            set {
                this.customer_reasonnotused_idField = value;
            }
        }
        
        /// <remarks/>
        public order[] orders {
            get {
                return this.ordersField;
            }
            set {
                this.ordersField = value;
            }
        }
        
        /// <remarks/>
        public billing[] billings {
            get {
                return this.billingsField;
            }
            set {
                this.billingsField = value;
            }
        }
        
        /// <remarks/>
        public licensekey[] licensekeys {
            get {
                return this.licensekeysField;
            }
            set {
                this.licensekeysField = value;
            }
        }
        
        /// <remarks/>
        public lead[] leads {
            get {
                return this.leadsField;
            }
            set {
                this.leadsField = value;
            }
        }
        
        /// <remarks/>
        public industrycode industrycode {
            get {
                return this.industrycodeField;
            }
            set {
                this.industrycodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class licensekey {
        
        private System.Nullable<int> licensekey_licensekey_id1Field;
        
        private System.Nullable<System.Guid> licensekey_customer_idField;
        
        private string licensekey_keyField;
        
        private System.Nullable<System.DateTime> licensekey_created_tmField;
        
        private System.Guid licensekey_licensekey_idField;
        
        private customer customerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> licensekey_licensekey_id1 {
            get {
                return this.licensekey_licensekey_id1Field;
            }
            set {
                this.licensekey_licensekey_id1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> licensekey_customer_id {
            get {
                return this.licensekey_customer_idField;
            }
            set {
                this.licensekey_customer_idField = value;
            }
        }
        
        /// <remarks/>
        public string licensekey_key {
            get {
                return this.licensekey_keyField;
            }
            set {
                this.licensekey_keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> licensekey_created_tm {
            get {
                return this.licensekey_created_tmField;
            }
            set {
                this.licensekey_created_tmField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid licensekey_licensekey_id {
            get {
                return this.licensekey_licensekey_idField;
            }
            set {
                this.licensekey_licensekey_idField = value;
            }
        }
        
        /// <remarks/>
        public customer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class status {
        
        private System.Guid status_idField;
        
        private string status_nameField;
        
        private string status_descriptionField;
        
        private System.Nullable<bool> status_donotfollowupbyphoneField;
        
        private System.Nullable<bool> status_donotfollowupbyemailField;
        
        private string status_conversiontypeField;
        
        private System.Nullable<bool> status_humanansweredField;
        
        private string status_groupField;
        
        private lead[] leadsField;
        
        /// <remarks/>
        public System.Guid status_id {
            get {
                return this.status_idField;
            }
            set {
                this.status_idField = value;
            }
        }
        
        /// <remarks/>
        public string status_name {
            get {
                return this.status_nameField;
            }
            set {
                this.status_nameField = value;
            }
        }
        
        /// <remarks/>
        public string status_description {
            get {
                return this.status_descriptionField;
            }
            set {
                this.status_descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> status_donotfollowupbyphone {
            get {
                return this.status_donotfollowupbyphoneField;
            }
            set {
                this.status_donotfollowupbyphoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> status_donotfollowupbyemail {
            get {
                return this.status_donotfollowupbyemailField;
            }
            set {
                this.status_donotfollowupbyemailField = value;
            }
        }
        
        /// <remarks/>
        public string status_conversiontype {
            get {
                return this.status_conversiontypeField;
            }
            set {
                this.status_conversiontypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> status_humananswered {
            get {
                return this.status_humanansweredField;
            }
            set {
                this.status_humanansweredField = value;
            }
        }
        
        /// <remarks/>
        public string status_group {
            get {
                return this.status_groupField;
            }
            set {
                this.status_groupField = value;
            }
        }
        
        /// <remarks/>
        public lead[] leads {
            get {
                return this.leadsField;
            }
            set {
                this.leadsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class industrycode {
        
        private System.Guid industrycode_idField;
        
        private string industrycode_sectorcodeField;
        
        private System.Nullable<int> industrycode_subsectorcodeField;
        
        private System.Nullable<int> industrycode_industrygroupcodeField;
        
        private System.Nullable<int> industrycode_industrynaicscodeField;
        
        private System.Nullable<int> industrycode_industryuscodeField;
        
        private string industrycode_nameField;
        
        private string industrycode_typeField;
        
        private customer[] customersField;
        
        private industrycodestat[] industrycodestatsField;
        
        /// <remarks/>
        public System.Guid industrycode_id {
            get {
                return this.industrycode_idField;
            }
            set {
                this.industrycode_idField = value;
            }
        }
        
        /// <remarks/>
        public string industrycode_sectorcode {
            get {
                return this.industrycode_sectorcodeField;
            }
            set {
                this.industrycode_sectorcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycode_subsectorcode {
            get {
                return this.industrycode_subsectorcodeField;
            }
            set {
                this.industrycode_subsectorcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycode_industrygroupcode {
            get {
                return this.industrycode_industrygroupcodeField;
            }
            set {
                this.industrycode_industrygroupcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycode_industrynaicscode {
            get {
                return this.industrycode_industrynaicscodeField;
            }
            set {
                this.industrycode_industrynaicscodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycode_industryuscode {
            get {
                return this.industrycode_industryuscodeField;
            }
            set {
                this.industrycode_industryuscodeField = value;
            }
        }
        
        /// <remarks/>
        public string industrycode_name {
            get {
                return this.industrycode_nameField;
            }
            set {
                this.industrycode_nameField = value;
            }
        }
        
        /// <remarks/>
        public string industrycode_type {
            get {
                return this.industrycode_typeField;
            }
            set {
                this.industrycode_typeField = value;
            }
        }
        
        /// <remarks/>
        public customer[] customers {
            get {
                return this.customersField;
            }
            set {
                this.customersField = value;
            }
        }
        
        /// <remarks/>
        public industrycodestat[] industrycodestats {
            get {
                return this.industrycodestatsField;
            }
            set {
                this.industrycodestatsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class industrycodestat {
        
        private System.Guid industrycodestat_idField;
        
        private System.Nullable<System.Guid> industrycodestat_industrycode_idField;
        
        private System.Nullable<int> industrycodestat_firmsField;
        
        private System.Nullable<int> industrycodestat_employeesField;
        
        private System.Nullable<int> industrycodestat_establishmentsField;
        
        private System.Nullable<long> industrycodestat_estimatedreceiptsField;
        
        private System.Nullable<long> industrycodestat_annualpayrollField;
        
        private string industrycodestat_statenameField;
        
        private string industrycodestat_employeesizedescriptionField;
        
        private System.Nullable<int> industrycodestat_averageestablismentsField;
        
        private System.Nullable<int> industrycodestat_averageemployeesperestablismentField;
        
        private System.Nullable<long> industrycodestat_averagepayrollperestablismentField;
        
        private industrycode industrycodeField;
        
        /// <remarks/>
        public System.Guid industrycodestat_id {
            get {
                return this.industrycodestat_idField;
            }
            set {
                this.industrycodestat_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> industrycodestat_industrycode_id {
            get {
                return this.industrycodestat_industrycode_idField;
            }
            set {
                this.industrycodestat_industrycode_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycodestat_firms {
            get {
                return this.industrycodestat_firmsField;
            }
            set {
                this.industrycodestat_firmsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycodestat_employees {
            get {
                return this.industrycodestat_employeesField;
            }
            set {
                this.industrycodestat_employeesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycodestat_establishments {
            get {
                return this.industrycodestat_establishmentsField;
            }
            set {
                this.industrycodestat_establishmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> industrycodestat_estimatedreceipts {
            get {
                return this.industrycodestat_estimatedreceiptsField;
            }
            set {
                this.industrycodestat_estimatedreceiptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> industrycodestat_annualpayroll {
            get {
                return this.industrycodestat_annualpayrollField;
            }
            set {
                this.industrycodestat_annualpayrollField = value;
            }
        }
        
        /// <remarks/>
        public string industrycodestat_statename {
            get {
                return this.industrycodestat_statenameField;
            }
            set {
                this.industrycodestat_statenameField = value;
            }
        }
        
        /// <remarks/>
        public string industrycodestat_employeesizedescription {
            get {
                return this.industrycodestat_employeesizedescriptionField;
            }
            set {
                this.industrycodestat_employeesizedescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycodestat_averageestablisments {
            get {
                return this.industrycodestat_averageestablismentsField;
            }
            set {
                this.industrycodestat_averageestablismentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> industrycodestat_averageemployeesperestablisment {
            get {
                return this.industrycodestat_averageemployeesperestablismentField;
            }
            set {
                this.industrycodestat_averageemployeesperestablismentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> industrycodestat_averagepayrollperestablisment {
            get {
                return this.industrycodestat_averagepayrollperestablismentField;
            }
            set {
                this.industrycodestat_averagepayrollperestablismentField = value;
            }
        }
        
        /// <remarks/>
        public industrycode industrycode {
            get {
                return this.industrycodeField;
            }
            set {
                this.industrycodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
