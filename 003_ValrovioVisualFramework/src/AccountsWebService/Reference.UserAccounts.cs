#pragma warning disable 1591

namespace Valrovio.VisualFramework.AccountsWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class useraccount {
        
        private int useraccount_useraccount_idField;
        
        private string useraccount_usernameField;
        
        private string useraccount_passwordField;
        
        private string useraccount_ipaddressField;
        
        private string useraccount_portField;
        
        private string useraccount_dbusernameField;
        
        private string useraccount_dbpasswordField;
        
        private string useraccount_databaseField;
        
        private string useraccount_instanceField;
        
        private System.Nullable<System.DateTime> useraccount_created_tmField;
        
        private System.Nullable<System.DateTime> useraccount_lastlogintimeField;
        
        private System.Nullable<System.Guid> useraccount_order_idField;
        
        private System.Nullable<System.Guid> useraccount_category_idField;
        
        private System.Nullable<System.Guid> useraccount_billing_idField;
        
        private System.Guid useraccount_useraccount_guidField;
        
        private order orderField;
        
        private category categoryField;
        
        /// <remarks/>
        public int useraccount_useraccount_id {
            get {
                return this.useraccount_useraccount_idField;
            }
            set {
                this.useraccount_useraccount_idField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_username {
            get {
                return this.useraccount_usernameField;
            }
            set {
                this.useraccount_usernameField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_password {
            get {
                return this.useraccount_passwordField;
            }
            set {
                this.useraccount_passwordField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_ipaddress {
            get {
                return this.useraccount_ipaddressField;
            }
            set {
                this.useraccount_ipaddressField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_port {
            get {
                return this.useraccount_portField;
            }
            set {
                this.useraccount_portField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_dbusername {
            get {
                return this.useraccount_dbusernameField;
            }
            set {
                this.useraccount_dbusernameField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_dbpassword {
            get {
                return this.useraccount_dbpasswordField;
            }
            set {
                this.useraccount_dbpasswordField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_database {
            get {
                return this.useraccount_databaseField;
            }
            set {
                this.useraccount_databaseField = value;
            }
        }
        
        /// <remarks/>
        public string useraccount_instance {
            get {
                return this.useraccount_instanceField;
            }
            set {
                this.useraccount_instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> useraccount_created_tm {
            get {
                return this.useraccount_created_tmField;
            }
            set {
                this.useraccount_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> useraccount_lastlogintime {
            get {
                return this.useraccount_lastlogintimeField;
            }
            set {
                this.useraccount_lastlogintimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> useraccount_order_id {
            get {
                return this.useraccount_order_idField;
            }
            set {
                this.useraccount_order_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> useraccount_category_id {
            get {
                return this.useraccount_category_idField;
            }
            set {
                this.useraccount_category_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> useraccount_billing_id {
            get {
                return this.useraccount_billing_idField;
            }
            set {
                this.useraccount_billing_idField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid useraccount_useraccount_guid {
            get {
                return this.useraccount_useraccount_guidField;
            }
            set {
                this.useraccount_useraccount_guidField = value;
            }
        }
        
        /// <remarks/>
        public order order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        public category category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class category {
        
        private System.Guid category_category_idField;
        
        private string category_categorynameField;
        
        private string category_categorydescriptionField;
        
        private string category_categorydownloadurlField;
        
        private string category_encodedlicensekeyField;
        
        private System.Nullable<bool> category_uploadtoshoppingField;
        
        private string category_imageurlField;
        
        private string category_optimizedtitleField;
        
        private string category_platformField;
        
        private System.Nullable<bool> category_licensequantitybasedField;
        
        private string category_licensingmodelField;
        
        private string category_purchasemessageField;
        
        private System.Nullable<System.Guid> category_technicalsupportcategory_idField;
        
        private System.Nullable<System.Guid> category_upgradeprotectioncategory_idField;
        
        private string category_onewordtitleField;
        
        private product[] productsField;
        
        private useraccount[] useraccountsField;
        
        /// <remarks/>
        public System.Guid category_category_id {
            get {
                return this.category_category_idField;
            }
            set {
                this.category_category_idField = value;
            }
        }
        
        /// <remarks/>
        public string category_categoryname {
            get {
                return this.category_categorynameField;
            }
            set {
                this.category_categorynameField = value;
            }
        }
        
        /// <remarks/>
        public string category_categorydescription {
            get {
                return this.category_categorydescriptionField;
            }
            set {
                this.category_categorydescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string category_categorydownloadurl {
            get {
                return this.category_categorydownloadurlField;
            }
            set {
                this.category_categorydownloadurlField = value;
            }
        }
        
        /// <remarks/>
        public string category_encodedlicensekey {
            get {
                return this.category_encodedlicensekeyField;
            }
            set {
                this.category_encodedlicensekeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> category_uploadtoshopping {
            get {
                return this.category_uploadtoshoppingField;
            }
            set {
                this.category_uploadtoshoppingField = value;
            }
        }
        
        /// <remarks/>
        public string category_imageurl {
            get {
                return this.category_imageurlField;
            }
            set {
                this.category_imageurlField = value;
            }
        }
        
        /// <remarks/>
        public string category_optimizedtitle {
            get {
                return this.category_optimizedtitleField;
            }
            set {
                this.category_optimizedtitleField = value;
            }
        }
        
        /// <remarks/>
        public string category_platform {
            get {
                return this.category_platformField;
            }
            set {
                this.category_platformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> category_licensequantitybased {
            get {
                return this.category_licensequantitybasedField;
            }
            set {
                this.category_licensequantitybasedField = value;
            }
        }
        
        /// <remarks/>
        public string category_licensingmodel {
            get {
                return this.category_licensingmodelField;
            }
            set {
                this.category_licensingmodelField = value;
            }
        }
        
        /// <remarks/>
        public string category_purchasemessage {
            get {
                return this.category_purchasemessageField;
            }
            set {
                this.category_purchasemessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> category_technicalsupportcategory_id {
            get {
                return this.category_technicalsupportcategory_idField;
            }
            set {
                this.category_technicalsupportcategory_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> category_upgradeprotectioncategory_id {
            get {
                return this.category_upgradeprotectioncategory_idField;
            }
            set {
                this.category_upgradeprotectioncategory_idField = value;
            }
        }
        
        /// <remarks/>
        public string category_onewordtitle {
            get {
                return this.category_onewordtitleField;
            }
            set {
                this.category_onewordtitleField = value;
            }
        }
        
        /// <remarks/>
        public product[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
        
        /// <remarks/>
        public useraccount[] useraccounts {
            get {
                return this.useraccountsField;
            }
            set {
                this.useraccountsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class supplier {
        
        private System.Guid supplier_supplier_idField;
        
        private string supplier_suppliernameField;
        
        private string supplier_suppliercontactnameField;
        
        private string supplier_supplieraddressField;
        
        private string supplier_suppliercityField;
        
        private string supplier_supplierstateField;
        
        private string supplier_supplierzipcodeField;
        
        private string supplier_supplierphonenumberField;
        
        private string supplier_supplierfaxnumberField;
        
        private string supplier_supplierpaymenttermsField;
        
        private string supplier_suppliernotesField;
        
        private string supplier_suppliersalesmanField;
        
        private string suppler_suppliersalesmantelephoneField;
        
        private string supplier_suppliersalesmanpagerField;
        
        private string suppler_suppliersalesmanmobileField;
        
        private string supplier_suppliercustomernumberField;
        
        private System.Nullable<System.DateTime> supplier_modified_tmField;
        
        private System.Nullable<System.DateTime> supplier_created_tmField;
        
        private System.Nullable<double> supplier_supplier_id_oldField;
        
        private po[] posField;
        
        private product[] productsField;
        
        /// <remarks/>
        public System.Guid supplier_supplier_id {
            get {
                return this.supplier_supplier_idField;
            }
            set {
                this.supplier_supplier_idField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliername {
            get {
                return this.supplier_suppliernameField;
            }
            set {
                this.supplier_suppliernameField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliercontactname {
            get {
                return this.supplier_suppliercontactnameField;
            }
            set {
                this.supplier_suppliercontactnameField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_supplieraddress {
            get {
                return this.supplier_supplieraddressField;
            }
            set {
                this.supplier_supplieraddressField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliercity {
            get {
                return this.supplier_suppliercityField;
            }
            set {
                this.supplier_suppliercityField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_supplierstate {
            get {
                return this.supplier_supplierstateField;
            }
            set {
                this.supplier_supplierstateField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_supplierzipcode {
            get {
                return this.supplier_supplierzipcodeField;
            }
            set {
                this.supplier_supplierzipcodeField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_supplierphonenumber {
            get {
                return this.supplier_supplierphonenumberField;
            }
            set {
                this.supplier_supplierphonenumberField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_supplierfaxnumber {
            get {
                return this.supplier_supplierfaxnumberField;
            }
            set {
                this.supplier_supplierfaxnumberField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_supplierpaymentterms {
            get {
                return this.supplier_supplierpaymenttermsField;
            }
            set {
                this.supplier_supplierpaymenttermsField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliernotes {
            get {
                return this.supplier_suppliernotesField;
            }
            set {
                this.supplier_suppliernotesField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliersalesman {
            get {
                return this.supplier_suppliersalesmanField;
            }
            set {
                this.supplier_suppliersalesmanField = value;
            }
        }
        
        /// <remarks/>
        public string suppler_suppliersalesmantelephone {
            get {
                return this.suppler_suppliersalesmantelephoneField;
            }
            set {
                this.suppler_suppliersalesmantelephoneField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliersalesmanpager {
            get {
                return this.supplier_suppliersalesmanpagerField;
            }
            set {
                this.supplier_suppliersalesmanpagerField = value;
            }
        }
        
        /// <remarks/>
        public string suppler_suppliersalesmanmobile {
            get {
                return this.suppler_suppliersalesmanmobileField;
            }
            set {
                this.suppler_suppliersalesmanmobileField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_suppliercustomernumber {
            get {
                return this.supplier_suppliercustomernumberField;
            }
            set {
                this.supplier_suppliercustomernumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> supplier_modified_tm {
            get {
                return this.supplier_modified_tmField;
            }
            set {
                this.supplier_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> supplier_created_tm {
            get {
                return this.supplier_created_tmField;
            }
            set {
                this.supplier_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> supplier_supplier_id_old {
            get {
                return this.supplier_supplier_id_oldField;
            }
            set {
                this.supplier_supplier_id_oldField = value;
            }
        }
        
        /// <remarks/>
        public po[] pos {
            get {
                return this.posField;
            }
            set {
                this.posField = value;
            }
        }
        
        /// <remarks/>
        public product[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }
}

#pragma warning restore 1591
