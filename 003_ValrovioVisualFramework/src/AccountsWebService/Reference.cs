namespace Valrovio.VisualFramework.AccountsWebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ProductPrice {
        
        private string productIdField;
        
        private string productNameField;
        
        private decimal productCostField;
        
        private string categoryIdField;
        
        private int productLicenseField;
        
        /// <remarks/>
        public string ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        /// <remarks/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal ProductCost {
            get {
                return this.productCostField;
            }
            set {
                this.productCostField = value;
            }
        }
        
        /// <remarks/>
        public string CategoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
            }
        }
        
        /// <remarks/>
        public int ProductLicense {
            get {
                return this.productLicenseField;
            }
            set {
                this.productLicenseField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CalculateProductPrices {
        
        private string productDescriptionField;
        
        private string lblTotalAmountField;
        
        private string lblMobileDevicePriceField;
        
        private string lblPlanDescriptionField;
        
        private string lblPriceField;
        
        /// <remarks/>
        public string ProductDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string lblTotalAmount {
            get {
                return this.lblTotalAmountField;
            }
            set {
                this.lblTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        public string lblMobileDevicePrice {
            get {
                return this.lblMobileDevicePriceField;
            }
            set {
                this.lblMobileDevicePriceField = value;
            }
        }
        
        /// <remarks/>
        public string lblPlanDescription {
            get {
                return this.lblPlanDescriptionField;
            }
            set {
                this.lblPlanDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string lblPrice {
            get {
                return this.lblPriceField;
            }
            set {
                this.lblPriceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class employee {
        
        private System.Guid employee_employee_idField;
        
        private string employee_employeefirstnameField;
        
        private string employee_employeelastnameField;
        
        private string employee_employeeaddressField;
        
        private string employee_employeeaptField;
        
        private string employee_employeecityField;
        
        private string employee_employeestateField;
        
        private string employee_employeezipField;
        
        private string employee_employeehomephoneField;
        
        private string employee_employeeworkphoneField;
        
        private System.Nullable<System.DateTime> employee_employeedatehiredField;
        
        private System.Nullable<decimal> employee_employeesalaryField;
        
        private string employee_employeenotesField;
        
        private System.Nullable<System.Guid> employee_location_idField;
        
        private System.Nullable<System.DateTime> employee_created_tmField;
        
        private System.Nullable<System.DateTime> employee_modified_tmField;
        
        private System.Nullable<double> employee_employee_id_oldField;
        
        private string employee_employeeusernameField;
        
        private job[] jobsField;
        
        private po[] posField;
        
        /// <remarks/>
        public System.Guid employee_employee_id {
            get {
                return this.employee_employee_idField;
            }
            set {
                this.employee_employee_idField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeefirstname {
            get {
                return this.employee_employeefirstnameField;
            }
            set {
                this.employee_employeefirstnameField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeelastname {
            get {
                return this.employee_employeelastnameField;
            }
            set {
                this.employee_employeelastnameField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeeaddress {
            get {
                return this.employee_employeeaddressField;
            }
            set {
                this.employee_employeeaddressField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeeapt {
            get {
                return this.employee_employeeaptField;
            }
            set {
                this.employee_employeeaptField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeecity {
            get {
                return this.employee_employeecityField;
            }
            set {
                this.employee_employeecityField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeestate {
            get {
                return this.employee_employeestateField;
            }
            set {
                this.employee_employeestateField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeezip {
            get {
                return this.employee_employeezipField;
            }
            set {
                this.employee_employeezipField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeehomephone {
            get {
                return this.employee_employeehomephoneField;
            }
            set {
                this.employee_employeehomephoneField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeeworkphone {
            get {
                return this.employee_employeeworkphoneField;
            }
            set {
                this.employee_employeeworkphoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> employee_employeedatehired {
            get {
                return this.employee_employeedatehiredField;
            }
            set {
                this.employee_employeedatehiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> employee_employeesalary {
            get {
                return this.employee_employeesalaryField;
            }
            set {
                this.employee_employeesalaryField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeenotes {
            get {
                return this.employee_employeenotesField;
            }
            set {
                this.employee_employeenotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> employee_location_id {
            get {
                return this.employee_location_idField;
            }
            set {
                this.employee_location_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> employee_created_tm {
            get {
                return this.employee_created_tmField;
            }
            set {
                this.employee_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> employee_modified_tm {
            get {
                return this.employee_modified_tmField;
            }
            set {
                this.employee_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> employee_employee_id_old {
            get {
                return this.employee_employee_id_oldField;
            }
            set {
                this.employee_employee_id_oldField = value;
            }
        }
        
        /// <remarks/>
        public string employee_employeeusername {
            get {
                return this.employee_employeeusernameField;
            }
            set {
                this.employee_employeeusernameField = value;
            }
        }
        
        /// <remarks/>
        public job[] jobs {
            get {
                return this.jobsField;
            }
            set {
                this.jobsField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class podetail {
        
        private System.Guid podetail_podetail_idField;
        
        private System.Nullable<System.Guid> podetail_po_idField;
        
        private System.Nullable<System.Guid> podetail_orderdetail_idField;
        
        private System.Nullable<int> podetail_podetailquantityField;
        
        private System.Nullable<decimal> podetail_podetailunitpriceField;
        
        private System.Nullable<System.Guid> podetail_product_idField;
        
        private System.Nullable<System.DateTime> podetail_podetailetaField;
        
        private System.Nullable<bool> podetail_podetailorderedField;
        
        private System.Nullable<bool> podetail_podetaildeclinedField;
        
        private System.Nullable<System.DateTime> podetail_modified_tmField;
        
        private System.Nullable<System.DateTime> podetail_created_tmField;
        
        private orderdetail orderdetailField;
        
        private po poField;
        
        private product productField;
        
        /// <remarks/>
        public System.Guid podetail_podetail_id {
            get {
                return this.podetail_podetail_idField;
            }
            set {
                this.podetail_podetail_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> podetail_po_id {
            get {
                return this.podetail_po_idField;
            }
            set {
                this.podetail_po_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> podetail_orderdetail_id {
            get {
                return this.podetail_orderdetail_idField;
            }
            set {
                this.podetail_orderdetail_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> podetail_podetailquantity {
            get {
                return this.podetail_podetailquantityField;
            }
            set {
                this.podetail_podetailquantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> podetail_podetailunitprice {
            get {
                return this.podetail_podetailunitpriceField;
            }
            set {
                this.podetail_podetailunitpriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> podetail_product_id {
            get {
                return this.podetail_product_idField;
            }
            set {
                this.podetail_product_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> podetail_podetaileta {
            get {
                return this.podetail_podetailetaField;
            }
            set {
                this.podetail_podetailetaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> podetail_podetailordered {
            get {
                return this.podetail_podetailorderedField;
            }
            set {
                this.podetail_podetailorderedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> podetail_podetaildeclined {
            get {
                return this.podetail_podetaildeclinedField;
            }
            set {
                this.podetail_podetaildeclinedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> podetail_modified_tm {
            get {
                return this.podetail_modified_tmField;
            }
            set {
                this.podetail_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> podetail_created_tm {
            get {
                return this.podetail_created_tmField;
            }
            set {
                this.podetail_created_tmField = value;
            }
        }
        
        /// <remarks/>
        public orderdetail orderdetail {
            get {
                return this.orderdetailField;
            }
            set {
                this.orderdetailField = value;
            }
        }
        
        /// <remarks/>
        public po po {
            get {
                return this.poField;
            }
            set {
                this.poField = value;
            }
        }
        
        /// <remarks/>
        public product product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class orderdetail {
        
        private System.Guid orderdetail_orderdetail_idField;
        
        private System.Nullable<System.Guid> orderdetail_order_idField;
        
        private System.Nullable<System.Guid> orderdetail_product_idField;
        
        private System.Nullable<System.DateTime> orderdetail_orderdetaildatedeliveredField;
        
        private System.Nullable<int> orderdetail_orderdetailquantityField;
        
        private System.Nullable<decimal> orderdetail_orderdetailunitpriceField;
        
        private System.Nullable<bool> orderdetail_orderdetaildeliveredField;
        
        private System.Nullable<int> orderdetail_orderdetailsubtractedField;
        
        private string orderdetail_orderdetailmemoField;
        
        private System.Nullable<System.DateTime> orderdetail_created_tmField;
        
        private System.Nullable<System.DateTime> orderdetail_modified_tmField;
        
        private System.Nullable<bool> orderdetail_orderdetailorderitemField;
        
        private System.Nullable<bool> orderdetail_receivedField;
        
        private System.Nullable<double> orderdetail_orderdetail_id_oldField;
        
        private System.Nullable<System.Guid> orderdetail_location_idField;
        
        private System.Nullable<bool> orderdetail_orderdetaildeclineitemField;
        
        private System.Nullable<bool> orderdetail_orderdetailpaidField;
        
        private System.Nullable<decimal> orderdetail_orderdetailunitcostField;
        
        private System.Nullable<System.Guid> orderdetail_subscription_idField;
        
        private podetail[] podetailsField;
        
        private product productField;
        
        private order orderField;
        
        private subscription subscriptionField;
        
        /// <remarks/>
        public System.Guid orderdetail_orderdetail_id {
            get {
                return this.orderdetail_orderdetail_idField;
            }
            set {
                this.orderdetail_orderdetail_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> orderdetail_order_id {
            get {
                return this.orderdetail_order_idField;
            }
            set {
                this.orderdetail_order_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> orderdetail_product_id {
            get {
                return this.orderdetail_product_idField;
            }
            set {
                this.orderdetail_product_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> orderdetail_orderdetaildatedelivered {
            get {
                return this.orderdetail_orderdetaildatedeliveredField;
            }
            set {
                this.orderdetail_orderdetaildatedeliveredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> orderdetail_orderdetailquantity {
            get {
                return this.orderdetail_orderdetailquantityField;
            }
            set {
                this.orderdetail_orderdetailquantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orderdetail_orderdetailunitprice {
            get {
                return this.orderdetail_orderdetailunitpriceField;
            }
            set {
                this.orderdetail_orderdetailunitpriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> orderdetail_orderdetaildelivered {
            get {
                return this.orderdetail_orderdetaildeliveredField;
            }
            set {
                this.orderdetail_orderdetaildeliveredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> orderdetail_orderdetailsubtracted {
            get {
                return this.orderdetail_orderdetailsubtractedField;
            }
            set {
                this.orderdetail_orderdetailsubtractedField = value;
            }
        }
        
        /// <remarks/>
        public string orderdetail_orderdetailmemo {
            get {
                return this.orderdetail_orderdetailmemoField;
            }
            set {
                this.orderdetail_orderdetailmemoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> orderdetail_created_tm {
            get {
                return this.orderdetail_created_tmField;
            }
            set {
                this.orderdetail_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> orderdetail_modified_tm {
            get {
                return this.orderdetail_modified_tmField;
            }
            set {
                this.orderdetail_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> orderdetail_orderdetailorderitem {
            get {
                return this.orderdetail_orderdetailorderitemField;
            }
            set {
                this.orderdetail_orderdetailorderitemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> orderdetail_received {
            get {
                return this.orderdetail_receivedField;
            }
            set {
                this.orderdetail_receivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> orderdetail_orderdetail_id_old {
            get {
                return this.orderdetail_orderdetail_id_oldField;
            }
            set {
                this.orderdetail_orderdetail_id_oldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> orderdetail_location_id {
            get {
                return this.orderdetail_location_idField;
            }
            set {
                this.orderdetail_location_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> orderdetail_orderdetaildeclineitem {
            get {
                return this.orderdetail_orderdetaildeclineitemField;
            }
            set {
                this.orderdetail_orderdetaildeclineitemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> orderdetail_orderdetailpaid {
            get {
                return this.orderdetail_orderdetailpaidField;
            }
            set {
                this.orderdetail_orderdetailpaidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orderdetail_orderdetailunitcost {
            get {
                return this.orderdetail_orderdetailunitcostField;
            }
            set {
                this.orderdetail_orderdetailunitcostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> orderdetail_subscription_id {
            get {
                return this.orderdetail_subscription_idField;
            }
            set {
                this.orderdetail_subscription_idField = value;
            }
        }
        
        /// <remarks/>
        public podetail[] podetails {
            get {
                return this.podetailsField;
            }
            set {
                this.podetailsField = value;
            }
        }
        
        /// <remarks/>
        public product product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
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
        public subscription subscription {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class product {
        
        private System.Guid product_product_idField;
        
        private string product_productserialnumberField;
        
        private System.Nullable<int> product_productunitsinstockField;
        
        private string product_productnameField;
        
        private string product_productdescriptionField;
        
        private System.Nullable<System.Guid> product_supplier_idField;
        
        private System.Nullable<decimal> product_productunitpriceField;
        
        private System.Nullable<double> product_productwholesaleprofitField;
        
        private System.Nullable<double> product_productretailprofitField;
        
        private System.Nullable<bool> product_productdiscontinuedField;
        
        private System.Nullable<System.Guid> product_productcategory_idField;
        
        private System.Nullable<int> product_productunitsonorderField;
        
        private string product_productcolorField;
        
        private System.Nullable<double> product_productcostpercentageField;
        
        private System.Nullable<bool> product_productstockitemField;
        
        private System.Nullable<System.DateTime> product_productcorrectedField;
        
        private System.Nullable<int> product_productcorrectedstockField;
        
        private System.Nullable<System.DateTime> product_created_tmField;
        
        private System.Nullable<System.DateTime> product_modified_tmField;
        
        private System.Nullable<double> product_product_id_oldField;
        
        private string product_productimagepathField;
        
        private System.Nullable<System.Guid> product_producttype_idField;
        
        private string product_productconfmessageField;
        
        private string product_productfilenameField;
        
        private string product_productfilename2Field;
        
        private System.Nullable<double> product_productcostField;
        
        private System.Nullable<double> product_productwholesaleField;
        
        private System.Nullable<double> product_productretailField;
        
        private string product_productregistrationtypeField;
        
        private System.Nullable<bool> product_producttaxexemptField;
        
        private System.Nullable<System.Guid> product_category_idField;
        
        private System.Nullable<int> product_licenseField;
        
        private System.Nullable<bool> product_issupportedField;
        
        private System.Nullable<int> product_userlicenseField;
        
        private string product_productdatalicensesField;
        
        private orderdetail[] orderdetailsField;
        
        private podetail[] podetailsField;
        
        private subscription[] subscriptionsField;
        
        private category categoryField;
        
        private supplier supplierField;
        
        /// <remarks/>
        public System.Guid product_product_id {
            get {
                return this.product_product_idField;
            }
            set {
                this.product_product_idField = value;
            }
        }
        
        /// <remarks/>
        public string product_productserialnumber {
            get {
                return this.product_productserialnumberField;
            }
            set {
                this.product_productserialnumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> product_productunitsinstock {
            get {
                return this.product_productunitsinstockField;
            }
            set {
                this.product_productunitsinstockField = value;
            }
        }
        
        /// <remarks/>
        public string product_productname {
            get {
                return this.product_productnameField;
            }
            set {
                this.product_productnameField = value;
            }
        }
        
        /// <remarks/>
        public string product_productdescription {
            get {
                return this.product_productdescriptionField;
            }
            set {
                this.product_productdescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> product_supplier_id {
            get {
                return this.product_supplier_idField;
            }
            set {
                this.product_supplier_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> product_productunitprice {
            get {
                return this.product_productunitpriceField;
            }
            set {
                this.product_productunitpriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_productwholesaleprofit {
            get {
                return this.product_productwholesaleprofitField;
            }
            set {
                this.product_productwholesaleprofitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_productretailprofit {
            get {
                return this.product_productretailprofitField;
            }
            set {
                this.product_productretailprofitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> product_productdiscontinued {
            get {
                return this.product_productdiscontinuedField;
            }
            set {
                this.product_productdiscontinuedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> product_productcategory_id {
            get {
                return this.product_productcategory_idField;
            }
            set {
                this.product_productcategory_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> product_productunitsonorder {
            get {
                return this.product_productunitsonorderField;
            }
            set {
                this.product_productunitsonorderField = value;
            }
        }
        
        /// <remarks/>
        public string product_productcolor {
            get {
                return this.product_productcolorField;
            }
            set {
                this.product_productcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_productcostpercentage {
            get {
                return this.product_productcostpercentageField;
            }
            set {
                this.product_productcostpercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> product_productstockitem {
            get {
                return this.product_productstockitemField;
            }
            set {
                this.product_productstockitemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> product_productcorrected {
            get {
                return this.product_productcorrectedField;
            }
            set {
                this.product_productcorrectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> product_productcorrectedstock {
            get {
                return this.product_productcorrectedstockField;
            }
            set {
                this.product_productcorrectedstockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> product_created_tm {
            get {
                return this.product_created_tmField;
            }
            set {
                this.product_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> product_modified_tm {
            get {
                return this.product_modified_tmField;
            }
            set {
                this.product_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_product_id_old {
            get {
                return this.product_product_id_oldField;
            }
            set {
                this.product_product_id_oldField = value;
            }
        }
        
        /// <remarks/>
        public string product_productimagepath {
            get {
                return this.product_productimagepathField;
            }
            set {
                this.product_productimagepathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> product_producttype_id {
            get {
                return this.product_producttype_idField;
            }
            set {
                this.product_producttype_idField = value;
            }
        }
        
        /// <remarks/>
        public string product_productconfmessage {
            get {
                return this.product_productconfmessageField;
            }
            set {
                this.product_productconfmessageField = value;
            }
        }
        
        /// <remarks/>
        public string product_productfilename {
            get {
                return this.product_productfilenameField;
            }
            set {
                this.product_productfilenameField = value;
            }
        }
        
        /// <remarks/>
        public string product_productfilename2 {
            get {
                return this.product_productfilename2Field;
            }
            set {
                this.product_productfilename2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_productcost {
            get {
                return this.product_productcostField;
            }
            set {
                this.product_productcostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_productwholesale {
            get {
                return this.product_productwholesaleField;
            }
            set {
                this.product_productwholesaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> product_productretail {
            get {
                return this.product_productretailField;
            }
            set {
                this.product_productretailField = value;
            }
        }
        
        /// <remarks/>
        public string product_productregistrationtype {
            get {
                return this.product_productregistrationtypeField;
            }
            set {
                this.product_productregistrationtypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> product_producttaxexempt {
            get {
                return this.product_producttaxexemptField;
            }
            set {
                this.product_producttaxexemptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> product_category_id {
            get {
                return this.product_category_idField;
            }
            set {
                this.product_category_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> product_license {
            get {
                return this.product_licenseField;
            }
            set {
                this.product_licenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> product_issupported {
            get {
                return this.product_issupportedField;
            }
            set {
                this.product_issupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> product_userlicense {
            get {
                return this.product_userlicenseField;
            }
            set {
                this.product_userlicenseField = value;
            }
        }
        
        /// <remarks/>
        public string product_productdatalicenses {
            get {
                return this.product_productdatalicensesField;
            }
            set {
                this.product_productdatalicensesField = value;
            }
        }
        
        /// <remarks/>
        public orderdetail[] orderdetails {
            get {
                return this.orderdetailsField;
            }
            set {
                this.orderdetailsField = value;
            }
        }
        
        /// <remarks/>
        public podetail[] podetails {
            get {
                return this.podetailsField;
            }
            set {
                this.podetailsField = value;
            }
        }
        
        /// <remarks/>
        public subscription[] subscriptions {
            get {
                return this.subscriptionsField;
            }
            set {
                this.subscriptionsField = value;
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
        
        /// <remarks/>
        public supplier supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
    }
}
