namespace Valrovio.VisualFramework.AccountsWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class subscription {
        private System.Guid subscription_subscription_idField;
        
        private System.Nullable<System.Guid> subscription_order_idField;
        
        private System.Nullable<System.Guid> subscription_product_idField;
        
        private string subscription_descriptionField;
        
        private System.Nullable<System.DateTime> subscription_startdateField;
        
        private System.Nullable<System.DateTime> subscription_enddateField;
        
        private System.Nullable<System.DateTime> subscription_created_tmField;
        
        private System.Nullable<System.DateTime> subscription_modified_tmField;
        
        private System.Nullable<int> subscription_unitsField;
        
        private System.Nullable<decimal> subscription_rateField;
        
        private System.Nullable<bool> subscription_istrialField;
        
        private System.Nullable<bool> subscription_activeField;
        
        private System.Nullable<bool> subscription_quitField;
        
        private System.Nullable<bool> subscription_prepaidField;
        
        private System.Nullable<System.DateTime> subscription_cancellationdateField;
        
        private orderdetail[] orderdetailsField;
        
        private order orderField;
        
        private product productField;
        
        /// <remarks/>
        public System.Guid subscription_subscription_id {
            get {
                return this.subscription_subscription_idField;
            }
            set {
                this.subscription_subscription_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> subscription_order_id {
            get {
                return this.subscription_order_idField;
            }
            set {
                this.subscription_order_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> subscription_product_id {
            get {
                return this.subscription_product_idField;
            }
            set {
                this.subscription_product_idField = value;
            }
        }
        
        /// <remarks/>
        public string subscription_description {
            get {
                return this.subscription_descriptionField;
            }
            set {
                this.subscription_descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> subscription_startdate {
            get {
                return this.subscription_startdateField;
            }
            set {
                this.subscription_startdateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> subscription_enddate {
            get {
                return this.subscription_enddateField;
            }
            set {
                this.subscription_enddateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> subscription_created_tm {
            get {
                return this.subscription_created_tmField;
            }
            set {
                this.subscription_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> subscription_modified_tm {
            get {
                return this.subscription_modified_tmField;
            }
            set {
                this.subscription_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> subscription_units {
            get {
                return this.subscription_unitsField;
            }
            set {
                this.subscription_unitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> subscription_rate {
            get {
                return this.subscription_rateField;
            }
            set {
                this.subscription_rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> subscription_istrial {
            get {
                return this.subscription_istrialField;
            }
            set {
                this.subscription_istrialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> subscription_active {
            get {
                return this.subscription_activeField;
            }
            set {
                this.subscription_activeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> subscription_quit {
            get {
                return this.subscription_quitField;
            }
            set {
                this.subscription_quitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> subscription_prepaid {
            get {
                return this.subscription_prepaidField;
            }
            set {
                this.subscription_prepaidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> subscription_cancellationdate {
            get {
                return this.subscription_cancellationdateField;
            }
            set {
                this.subscription_cancellationdateField = value;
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
        public order order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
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
    public partial class order {
        private System.Guid order_order_idField;
        
        private System.Nullable<System.Guid> order_order_id2Field;
        
        private System.Nullable<System.Guid> order_customer_idField;
        
        private System.Nullable<System.Guid> order_employee_idField;
        
        private string order_ordershipfirstnameField;
        
        private string order_ordershiplastnameField;
        
        private string order_ordershipaddressField;
        
        private string order_ordershipaddress2Field;
        
        private string order_ordershipcityField;
        
        private string order_ordershipstateField;
        
        private string order_ordershipzipField;
        
        private string order_ordershiphomephoneField;
        
        private System.Nullable<System.DateTime> order_ordershipdateField;
        
        private string order_ordershiplocationField;
        
        private System.Nullable<System.Guid> order_shippingmethod_idField;
        
        private System.Nullable<decimal> order_orderfreightchargeField;
        
        private System.Nullable<double> order_ordersalestaxField;
        
        private System.Nullable<System.DateTime> order_orderdateField;
        
        private System.Nullable<decimal> order_orderdiscountField;
        
        private System.Nullable<System.Guid> order_location_idField;
        
        private string order_ordernumberField;
        
        private System.Nullable<bool> order_ordercompletedField;
        
        private System.Nullable<bool> order_orderxField;
        
        private string order_ordermemoField;
        
        private string order_ordershipworkphoneField;
        
        private string order_ordershipmobilephoneField;
        
        private System.Nullable<System.DateTime> order_created_tmField;
        
        private System.Nullable<System.DateTime> order_modified_tmField;
        
        private System.Nullable<double> order_order_id_oldField;
        
        private System.Nullable<System.Guid> order_billing_idField;
        
        private string order_ordershipcountryField;
        
        private string order_ordershipprovinceField;
        
        private System.Nullable<int> order_ponumberField;
        
        private System.Nullable<int> order_bolnumberField;
        
        private System.Nullable<int> order_cartonquantityField;
        
        private System.Nullable<double> order_weightField;
        
        private string order_promotioncodeField;
        
        private System.Nullable<int> order_billingattemptsField;
        
        private System.Nullable<System.DateTime> order_lastdatebillingattemptfailedField;
        
        private System.Nullable<System.Guid> order_secondarybilling_idField;
        
        private orderdetail[] orderdetailsField;
        
        private payment[] paymentsField;
        
        private subscription[] subscriptionsField;
        
        private useraccount[] useraccountsField;
        
        private customer customerField;
        
        private billing billingField;
        
        /// <remarks/>
        public System.Guid order_order_id {
            get {
                return this.order_order_idField;
            }
            set {
                this.order_order_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_order_id2 {
            get {
                return this.order_order_id2Field;
            }
            set {
                this.order_order_id2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_customer_id {
            get {
                return this.order_customer_idField;
            }
            set {
                this.order_customer_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_employee_id {
            get {
                return this.order_employee_idField;
            }
            set {
                this.order_employee_idField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipfirstname {
            get {
                return this.order_ordershipfirstnameField;
            }
            set {
                this.order_ordershipfirstnameField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershiplastname {
            get {
                return this.order_ordershiplastnameField;
            }
            set {
                this.order_ordershiplastnameField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipaddress {
            get {
                return this.order_ordershipaddressField;
            }
            set {
                this.order_ordershipaddressField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipaddress2 {
            get {
                return this.order_ordershipaddress2Field;
            }
            set {
                this.order_ordershipaddress2Field = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipcity {
            get {
                return this.order_ordershipcityField;
            }
            set {
                this.order_ordershipcityField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipstate {
            get {
                return this.order_ordershipstateField;
            }
            set {
                this.order_ordershipstateField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipzip {
            get {
                return this.order_ordershipzipField;
            }
            set {
                this.order_ordershipzipField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershiphomephone {
            get {
                return this.order_ordershiphomephoneField;
            }
            set {
                this.order_ordershiphomephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> order_ordershipdate {
            get {
                return this.order_ordershipdateField;
            }
            set {
                this.order_ordershipdateField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershiplocation {
            get {
                return this.order_ordershiplocationField;
            }
            set {
                this.order_ordershiplocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_shippingmethod_id {
            get {
                return this.order_shippingmethod_idField;
            }
            set {
                this.order_shippingmethod_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> order_orderfreightcharge {
            get {
                return this.order_orderfreightchargeField;
            }
            set {
                this.order_orderfreightchargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> order_ordersalestax {
            get {
                return this.order_ordersalestaxField;
            }
            set {
                this.order_ordersalestaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> order_orderdate {
            get {
                return this.order_orderdateField;
            }
            set {
                this.order_orderdateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> order_orderdiscount {
            get {
                return this.order_orderdiscountField;
            }
            set {
                this.order_orderdiscountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_location_id {
            get {
                return this.order_location_idField;
            }
            set {
                this.order_location_idField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordernumber {
            get {
                return this.order_ordernumberField;
            }
            set {
                this.order_ordernumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> order_ordercompleted {
            get {
                return this.order_ordercompletedField;
            }
            set {
                this.order_ordercompletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> order_orderx {
            get {
                return this.order_orderxField;
            }
            set {
                this.order_orderxField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordermemo {
            get {
                return this.order_ordermemoField;
            }
            set {
                this.order_ordermemoField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipworkphone {
            get {
                return this.order_ordershipworkphoneField;
            }
            set {
                this.order_ordershipworkphoneField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipmobilephone {
            get {
                return this.order_ordershipmobilephoneField;
            }
            set {
                this.order_ordershipmobilephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> order_created_tm {
            get {
                return this.order_created_tmField;
            }
            set {
                this.order_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> order_modified_tm {
            get {
                return this.order_modified_tmField;
            }
            set {
                this.order_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> order_order_id_old {
            get {
                return this.order_order_id_oldField;
            }
            set {
                this.order_order_id_oldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_billing_id {
            get {
                return this.order_billing_idField;
            }
            set {
                this.order_billing_idField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipcountry {
            get {
                return this.order_ordershipcountryField;
            }
            set {
                this.order_ordershipcountryField = value;
            }
        }
        
        /// <remarks/>
        public string order_ordershipprovince {
            get {
                return this.order_ordershipprovinceField;
            }
            set {
                this.order_ordershipprovinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> order_ponumber {
            get {
                return this.order_ponumberField;
            }
            set {
                this.order_ponumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> order_bolnumber {
            get {
                return this.order_bolnumberField;
            }
            set {
                this.order_bolnumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> order_cartonquantity {
            get {
                return this.order_cartonquantityField;
            }
            set {
                this.order_cartonquantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> order_weight {
            get {
                return this.order_weightField;
            }
            set {
                this.order_weightField = value;
            }
        }
        
        /// <remarks/>
        public string order_promotioncode {
            get {
                return this.order_promotioncodeField;
            }
            set {
                this.order_promotioncodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> order_billingattempts {
            get {
                return this.order_billingattemptsField;
            }
            set {
                this.order_billingattemptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> order_lastdatebillingattemptfailed {
            get {
                return this.order_lastdatebillingattemptfailedField;
            }
            set {
                this.order_lastdatebillingattemptfailedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> order_secondarybilling_id {
            get {
                return this.order_secondarybilling_idField;
            }
            set {
                this.order_secondarybilling_idField = value;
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
        public payment[] payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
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
        public useraccount[] useraccounts {
            get {
                return this.useraccountsField;
            }
            set {
                this.useraccountsField = value;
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
        
        /// <remarks/>
        public billing billing {
            get {
                return this.billingField;
            }
            set {
                this.billingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class payment {
        private System.Guid payment_payment_idField;
        
        private System.Nullable<System.DateTime> payment_paymentdateField;
        
        private System.Nullable<System.Guid> payment_paymentmethod_idField;
        
        private System.Nullable<System.Guid> payment_order_idField;
        
        private System.Nullable<decimal> payment_paymentamountField;
        
        private System.Nullable<System.Guid> payment_creditcardtype_idField;
        
        private string payment_paymentdescriptionField;
        
        private System.Nullable<System.Guid> payment_employee_idField;
        
        private System.Nullable<System.DateTime> payment_created_tmField;
        
        private System.Nullable<System.DateTime> payment_modified_tmField;
        
        private System.Nullable<double> payment_payment_id_oldField;
        
        private System.Nullable<System.Guid> payment_employeeapproved_idField;
        
        private System.Nullable<System.Guid> payment_deposit_idField;
        
        private string payment_paymentauthorizationcodeField;
        
        private System.Nullable<System.Guid> payment_jobdetail_idField;
        
        private System.Nullable<System.Guid> payment_billing_idField;
        
        private order orderField;
        
        private paymentmethod paymentmethodField;
        
        private creditcardtype creditcardtypeField;
        
        private billing billingField;
        
        /// <remarks/>
        public System.Guid payment_payment_id {
            get {
                return this.payment_payment_idField;
            }
            set {
                this.payment_payment_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> payment_paymentdate {
            get {
                return this.payment_paymentdateField;
            }
            set {
                this.payment_paymentdateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_paymentmethod_id {
            get {
                return this.payment_paymentmethod_idField;
            }
            set {
                this.payment_paymentmethod_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_order_id {
            get {
                return this.payment_order_idField;
            }
            set {
                this.payment_order_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> payment_paymentamount {
            get {
                return this.payment_paymentamountField;
            }
            set {
                this.payment_paymentamountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_creditcardtype_id {
            get {
                return this.payment_creditcardtype_idField;
            }
            set {
                this.payment_creditcardtype_idField = value;
            }
        }
        
        /// <remarks/>
        public string payment_paymentdescription {
            get {
                return this.payment_paymentdescriptionField;
            }
            set {
                this.payment_paymentdescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_employee_id {
            get {
                return this.payment_employee_idField;
            }
            set {
                this.payment_employee_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> payment_created_tm {
            get {
                return this.payment_created_tmField;
            }
            set {
                this.payment_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> payment_modified_tm {
            get {
                return this.payment_modified_tmField;
            }
            set {
                this.payment_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> payment_payment_id_old {
            get {
                return this.payment_payment_id_oldField;
            }
            set {
                this.payment_payment_id_oldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_employeeapproved_id {
            get {
                return this.payment_employeeapproved_idField;
            }
            set {
                this.payment_employeeapproved_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_deposit_id {
            get {
                return this.payment_deposit_idField;
            }
            set {
                this.payment_deposit_idField = value;
            }
        }
        
        /// <remarks/>
        public string payment_paymentauthorizationcode {
            get {
                return this.payment_paymentauthorizationcodeField;
            }
            set {
                this.payment_paymentauthorizationcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_jobdetail_id {
            get {
                return this.payment_jobdetail_idField;
            }
            set {
                this.payment_jobdetail_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> payment_billing_id {
            get {
                return this.payment_billing_idField;
            }
            set {
                this.payment_billing_idField = value;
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
        public paymentmethod paymentmethod {
            get {
                return this.paymentmethodField;
            }
            set {
                this.paymentmethodField = value;
            }
        }
        
        /// <remarks/>
        public creditcardtype creditcardtype {
            get {
                return this.creditcardtypeField;
            }
            set {
                this.creditcardtypeField = value;
            }
        }
        
        /// <remarks/>
        public billing billing {
            get {
                return this.billingField;
            }
            set {
                this.billingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class paymentmethod {
        private System.Guid paymentmethod_paymentmethod_idField;
        
        private string paymentmethod_paymentmethodnameField;
        
        private System.Nullable<double> paymentmethod_paymentmethod_id_oldField;
        
        private System.Nullable<System.DateTime> paymentmethod_created_tmField;
        
        private System.Nullable<System.DateTime> paymentmethod_modified_tmField;
        
        private payment[] paymentsField;
        
        /// <remarks/>
        public System.Guid paymentmethod_paymentmethod_id {
            get {
                return this.paymentmethod_paymentmethod_idField;
            }
            set {
                this.paymentmethod_paymentmethod_idField = value;
            }
        }
        
        /// <remarks/>
        public string paymentmethod_paymentmethodname {
            get {
                return this.paymentmethod_paymentmethodnameField;
            }
            set {
                this.paymentmethod_paymentmethodnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> paymentmethod_paymentmethod_id_old {
            get {
                return this.paymentmethod_paymentmethod_id_oldField;
            }
            set {
                this.paymentmethod_paymentmethod_id_oldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> paymentmethod_created_tm {
            get {
                return this.paymentmethod_created_tmField;
            }
            set {
                this.paymentmethod_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> paymentmethod_modified_tm {
            get {
                return this.paymentmethod_modified_tmField;
            }
            set {
                this.paymentmethod_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        public payment[] payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class creditcardtype {
        private System.Guid creditcardtype_creditcardtype_idField;
        
        private string creditcardtype_creditcardtypenameField;
        
        private System.Nullable<double> creditcardtype_creditcardtype_id_oldField;
        
        private System.Nullable<System.DateTime> creditcardtype_modified_tmField;
        
        private System.Nullable<System.DateTime> creditcardtype_created_tmField;
        
        private payment[] paymentsField;
        
        private billing[] billingsField;
        
        /// <remarks/>
        public System.Guid creditcardtype_creditcardtype_id {
            get {
                return this.creditcardtype_creditcardtype_idField;
            }
            set {
                this.creditcardtype_creditcardtype_idField = value;
            }
        }
        
        /// <remarks/>
        public string creditcardtype_creditcardtypename {
            get {
                return this.creditcardtype_creditcardtypenameField;
            }
            set {
                this.creditcardtype_creditcardtypenameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> creditcardtype_creditcardtype_id_old {
            get {
                return this.creditcardtype_creditcardtype_id_oldField;
            }
            set {
                this.creditcardtype_creditcardtype_id_oldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> creditcardtype_modified_tm {
            get {
                return this.creditcardtype_modified_tmField;
            }
            set {
                this.creditcardtype_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> creditcardtype_created_tm {
            get {
                return this.creditcardtype_created_tmField;
            }
            set {
                this.creditcardtype_created_tmField = value;
            }
        }
        
        /// <remarks/>
        public payment[] payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class billing {
        private System.Guid billing_billing_idField;
        
        private string billing_billingcvvnumberField;
        
        private string billing_billingcreditcardnumberField;
        
        private System.Nullable<System.Guid> billing_customer_idField;
        
        private System.Nullable<System.DateTime> billing_billingexpdateField;
        
        private string billing_billingexpmonthField;
        
        private string billing_billingexpyearField;
        
        private System.Nullable<System.Guid> billing_creditcardtype_idField;
        
        private System.Nullable<System.DateTime> billing_created_tmField;
        
        private System.Nullable<System.DateTime> billing_modified_tmField;
        
        private string billing_billingfullnameField;
        
        private string billing_billingaddressField;
        
        private string billing_billingaddress2Field;
        
        private string billing_billingcityField;
        
        private string billing_billingstateField;
        
        private string billing_billingzipField;
        
        private string billing_billingcountryField;
        
        private string billing_billingprovinceField;
        
        private string billing_billingcurrencyField;
        
        private order[] ordersField;
        
        private payment[] paymentsField;
        
        private customer customerField;
        
        private creditcardtype creditcardtypeField;
        
        /// <remarks/>
        public System.Guid billing_billing_id {
            get {
                return this.billing_billing_idField;
            }
            set {
                this.billing_billing_idField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingcvvnumber {
            get {
                return this.billing_billingcvvnumberField;
            }
            set {
                this.billing_billingcvvnumberField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingcreditcardnumber {
            get {
                return this.billing_billingcreditcardnumberField;
            }
            set {
                this.billing_billingcreditcardnumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> billing_customer_id {
            get {
                return this.billing_customer_idField;
            }
            set {
                this.billing_customer_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> billing_billingexpdate {
            get {
                return this.billing_billingexpdateField;
            }
            set {
                this.billing_billingexpdateField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingexpmonth {
            get {
                return this.billing_billingexpmonthField;
            }
            set {
                this.billing_billingexpmonthField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingexpyear {
            get {
                return this.billing_billingexpyearField;
            }
            set {
                this.billing_billingexpyearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> billing_creditcardtype_id {
            get {
                return this.billing_creditcardtype_idField;
            }
            set {
                this.billing_creditcardtype_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> billing_created_tm {
            get {
                return this.billing_created_tmField;
            }
            set {
                this.billing_created_tmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> billing_modified_tm {
            get {
                return this.billing_modified_tmField;
            }
            set {
                this.billing_modified_tmField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingfullname {
            get {
                return this.billing_billingfullnameField;
            }
            set {
                this.billing_billingfullnameField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingaddress {
            get {
                return this.billing_billingaddressField;
            }
            set {
                this.billing_billingaddressField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingaddress2 {
            get {
                return this.billing_billingaddress2Field;
            }
            set {
                this.billing_billingaddress2Field = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingcity {
            get {
                return this.billing_billingcityField;
            }
            set {
                this.billing_billingcityField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingstate {
            get {
                return this.billing_billingstateField;
            }
            set {
                this.billing_billingstateField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingzip {
            get {
                return this.billing_billingzipField;
            }
            set {
                this.billing_billingzipField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingcountry {
            get {
                return this.billing_billingcountryField;
            }
            set {
                this.billing_billingcountryField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingprovince {
            get {
                return this.billing_billingprovinceField;
            }
            set {
                this.billing_billingprovinceField = value;
            }
        }
        
        /// <remarks/>
        public string billing_billingcurrency {
            get {
                return this.billing_billingcurrencyField;
            }
            set {
                this.billing_billingcurrencyField = value;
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
        public payment[] payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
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
        
        /// <remarks/>
        public creditcardtype creditcardtype {
            get {
                return this.creditcardtypeField;
            }
            set {
                this.creditcardtypeField = value;
            }
        }
    }
}
