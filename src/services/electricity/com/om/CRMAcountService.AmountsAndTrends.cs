namespace AndroidElectricity.services.electricity.com.om {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    public partial class CRMAcountService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The answer comes back through getTotalAmountCompleted. It is raised on the
        /// synchronization context that was current when this method was called.
        /// </summary>
        public void getTotalAmountAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            // The callback delegate is built on first use and then reused for every later call on
            // this instance.
            if ((this.getTotalAmountOperationCompleted == null)) {
                this.getTotalAmountOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTotalAmountOperationCompleted);
            }
            string methodName = AndroidElectricity.A.StringTable.Get(0xade);
            // InvokeAsync matches values to the SOAP method's parameters by position, so the array
            // size and slot order must follow that signature.
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xcc6)];
            parameters[AndroidElectricity.A.IntTable.Get(0xcca)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xcce)] = date;
            // dateSpecified goes with date and tells the service whether a date was supplied.
            parameters[AndroidElectricity.A.IntTable.Get(0xcd2)] = dateSpecified;
            this.InvokeAsync(methodName, parameters, this.getTotalAmountOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber the result is dropped without notice.
        /// </summary>
        private void OngetTotalAmountOperationCompleted(object arg) {
            if ((this.getTotalAmountCompleted != null)) {
                // InvokeAsync always hands this callback an InvokeCompletedEventArgs, so the cast
                // holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and the caller's user state pass through unchanged. A caller
                // that sends a timer as user state gets that same timer back here.
                this.getTotalAmountCompleted(this, new getTotalAmountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// InvokeAsync finds this attribute by looking up the method name on this type, so renaming
        /// this method also breaks getOutstandingAmountAsync.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getOutstandingAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getOutstandingAmount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified, out double getOutstandingAmountResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getOutstandingAmountResultSpecified) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xafb);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xcd6)];
            parameters[AndroidElectricity.A.IntTable.Get(0xcda)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xcde)] = date;
            parameters[AndroidElectricity.A.IntTable.Get(0xce2)] = dateSpecified;
            // Invoke blocks until the response arrives. A SOAP fault or network error is thrown
            // here, and then the caller never receives the out values.
            object[] results = this.Invoke(methodName, parameters);
            // The result is unboxed from its slot. The Specified flag beside it says whether the
            // service sent an amount at all, so 0 with false means no amount, not a zero balance.
            getOutstandingAmountResult = ((double)(results[AndroidElectricity.A.IntTable.Get(0xce6)]));
            getOutstandingAmountResultSpecified = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xcea)]));
        }
        
        public void getOutstandingAmountAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            // Overload with no user state, so the completion event carries a null UserState.
            this.getOutstandingAmountAsync(num, date, dateSpecified, null);
        }
        
        public void getOutstandingAmountAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            if ((this.getOutstandingAmountOperationCompleted == null)) {
                this.getOutstandingAmountOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOutstandingAmountOperationCompleted);
            }
            // Uses the same name key (0xafb) as the blocking call. The two must agree, or
            // InvokeAsync looks for a different operation.
            string methodName = AndroidElectricity.A.StringTable.Get(0xafb);
            // The async form has its own size and slot keys, but they must describe the same
            // layout as the blocking call's keys.
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xcee)];
            parameters[AndroidElectricity.A.IntTable.Get(0xcf2)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xcf6)] = date;
            parameters[AndroidElectricity.A.IntTable.Get(0xcfa)] = dateSpecified;
            this.InvokeAsync(methodName, parameters, this.getOutstandingAmountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured context. With no subscriber the result is lost.
        /// </summary>
        private void OngetOutstandingAmountOperationCompleted(object arg) {
            if ((this.getOutstandingAmountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOutstandingAmountCompleted(this, new getOutstandingAmountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// With XmlArray IsNullable, a nil array from the service comes back as null rather than as
        /// an empty array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getConsumptionTrend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public double[] getConsumptionTrend([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xb24);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xcfe)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd02)] = num;
            object[] results = this.Invoke(methodName, parameters);
            // Callers must handle both null (nil array) and zero-length results before indexing.
            return ((double[])(results[AndroidElectricity.A.IntTable.Get(0xd06)]));
        }
        
        public void getConsumptionTrendAsync(string num) {
            this.getConsumptionTrendAsync(num, null);
        }
        
        public void getConsumptionTrendAsync(string num, object userState) {
            if ((this.getConsumptionTrendOperationCompleted == null)) {
                this.getConsumptionTrendOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetConsumptionTrendOperationCompleted);
            }
            // Same name key (0xb24) as getConsumptionTrend, so both forms call one operation.
            string methodName = AndroidElectricity.A.StringTable.Get(0xb24);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd0a)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd0e)] = num;
            this.InvokeAsync(methodName, parameters, this.getConsumptionTrendOperationCompleted, userState);
        }
        
        private void OngetConsumptionTrendOperationCompleted(object arg) {
            if ((this.getConsumptionTrendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getConsumptionTrendCompleted(this, new getConsumptionTrendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each item may itself be nil, so entries can be null even when the array is not.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getBillTrendDates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/System")]
        public System.Nullable<System.DateTime>[] getBillTrendDates([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xb4b);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd12)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd16)] = num;
            object[] results = this.Invoke(methodName, parameters);
            // The dates come from a separate call than getConsumptionTrend, and nothing here makes
            // the two arrays the same length.
            return ((System.Nullable<System.DateTime>[])(results[AndroidElectricity.A.IntTable.Get(0xd1a)]));
        }
        
        public void getBillTrendDatesAsync(string num) {
            this.getBillTrendDatesAsync(num, null);
        }
        
        public void getBillTrendDatesAsync(string num, object userState) {
            if ((this.getBillTrendDatesOperationCompleted == null)) {
                this.getBillTrendDatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBillTrendDatesOperationCompleted);
            }
            // Same name key (0xb4b) as getBillTrendDates.
            string methodName = AndroidElectricity.A.StringTable.Get(0xb4b);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd1e)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd22)] = num;
            this.InvokeAsync(methodName, parameters, this.getBillTrendDatesOperationCompleted, userState);
        }
        
        private void OngetBillTrendDatesOperationCompleted(object arg) {
            if ((this.getBillTrendDatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBillTrendDatesCompleted(this, new getBillTrendDatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as getOutstandingAmount: an account number and an optional date, returning a
        /// double with its Specified flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getMeterReading", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getMeterReading([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified, out double getMeterReadingResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getMeterReadingResultSpecified) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xb6e);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd26)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd2a)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xd2e)] = date;
            parameters[AndroidElectricity.A.IntTable.Get(0xd32)] = dateSpecified;
            object[] results = this.Invoke(methodName, parameters);
            // A false getMeterReadingResultSpecified means no reading came back, whatever
            // getMeterReadingResult holds.
            getMeterReadingResult = ((double)(results[AndroidElectricity.A.IntTable.Get(0xd36)]));
            getMeterReadingResultSpecified = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xd3a)]));
        }
        
        public void getMeterReadingAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            this.getMeterReadingAsync(num, date, dateSpecified, null);
        }
        
        public void getMeterReadingAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            if ((this.getMeterReadingOperationCompleted == null)) {
                this.getMeterReadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeterReadingOperationCompleted);
            }
            // Same name key (0xb6e) as the blocking getMeterReading.
            string methodName = AndroidElectricity.A.StringTable.Get(0xb6e);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd3e)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd42)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xd46)] = date;
            parameters[AndroidElectricity.A.IntTable.Get(0xd4a)] = dateSpecified;
            this.InvokeAsync(methodName, parameters, this.getMeterReadingOperationCompleted, userState);
        }
        
        private void OngetMeterReadingOperationCompleted(object arg) {
            if ((this.getMeterReadingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeterReadingCompleted(this, new getMeterReadingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// In wrapped style the parameter name becomes the element name, so the date goes out as d
        /// here. Renaming the parameter changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getCurrentTax", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getCurrentTax([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> d, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dSpecified, out double getCurrentTaxResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getCurrentTaxResultSpecified) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xb8d);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd4e)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd52)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xd56)] = d;
            parameters[AndroidElectricity.A.IntTable.Get(0xd5a)] = dSpecified;
            object[] results = this.Invoke(methodName, parameters);
            // Read the tax value only when getCurrentTaxResultSpecified is true. Otherwise no tax
            // was sent.
            getCurrentTaxResult = ((double)(results[AndroidElectricity.A.IntTable.Get(0xd5e)]));
            getCurrentTaxResultSpecified = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xd62)]));
        }
        
        public void getCurrentTaxAsync(string num, System.Nullable<System.DateTime> d, bool dSpecified) {
            this.getCurrentTaxAsync(num, d, dSpecified, null);
        }
        
        public void getCurrentTaxAsync(string num, System.Nullable<System.DateTime> d, bool dSpecified, object userState) {
            if ((this.getCurrentTaxOperationCompleted == null)) {
                this.getCurrentTaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCurrentTaxOperationCompleted);
            }
            // Same name key (0xb8d) as the blocking getCurrentTax.
            string methodName = AndroidElectricity.A.StringTable.Get(0xb8d);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd66)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd6a)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xd6e)] = d;
            parameters[AndroidElectricity.A.IntTable.Get(0xd72)] = dSpecified;
            this.InvokeAsync(methodName, parameters, this.getCurrentTaxOperationCompleted, userState);
        }
        
        private void OngetCurrentTaxOperationCompleted(object arg) {
            if ((this.getCurrentTaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCurrentTaxCompleted(this, new getCurrentTaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Also names its date parameter d, unlike getOutstandingAmount, which uses date for the
        /// same position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getOutstandingTax", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getOutstandingTax([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> d, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dSpecified, out double getOutstandingTaxResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getOutstandingTaxResultSpecified) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xba8);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd76)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd7a)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xd7e)] = d;
            parameters[AndroidElectricity.A.IntTable.Get(0xd82)] = dSpecified;
            object[] results = this.Invoke(methodName, parameters);
            // As with the other amounts, a false Specified flag means the service sent no tax
            // figure.
            getOutstandingTaxResult = ((double)(results[AndroidElectricity.A.IntTable.Get(0xd86)]));
            getOutstandingTaxResultSpecified = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xd8a)]));
        }
        
        public void getOutstandingTaxAsync(string num, System.Nullable<System.DateTime> d, bool dSpecified) {
            this.getOutstandingTaxAsync(num, d, dSpecified, null);
        }
        
        public void getOutstandingTaxAsync(string num, System.Nullable<System.DateTime> d, bool dSpecified, object userState) {
            if ((this.getOutstandingTaxOperationCompleted == null)) {
                this.getOutstandingTaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOutstandingTaxOperationCompleted);
            }
            // Same name key (0xba8) as the blocking getOutstandingTax.
            string methodName = AndroidElectricity.A.StringTable.Get(0xba8);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd8e)];
            parameters[AndroidElectricity.A.IntTable.Get(0xd92)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xd96)] = d;
            parameters[AndroidElectricity.A.IntTable.Get(0xd9a)] = dSpecified;
            this.InvokeAsync(methodName, parameters, this.getOutstandingTaxOperationCompleted, userState);
        }
        
        private void OngetOutstandingTaxOperationCompleted(object arg) {
            if ((this.getOutstandingTaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOutstandingTaxCompleted(this, new getOutstandingTaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same date handling as getOutstandingAmount. dateSpecified false tells the service no
        /// date was given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getPaymentsForMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getPaymentsForMonth([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified, out double getPaymentsForMonthResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getPaymentsForMonthResultSpecified) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xbcb);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xd9e)];
            parameters[AndroidElectricity.A.IntTable.Get(0xda2)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xda6)] = date;
            parameters[AndroidElectricity.A.IntTable.Get(0xdaa)] = dateSpecified;
            object[] results = this.Invoke(methodName, parameters);
            // A false getPaymentsForMonthResultSpecified means no total came back, as opposed to a
            // total of 0.
            getPaymentsForMonthResult = ((double)(results[AndroidElectricity.A.IntTable.Get(0xdae)]));
            getPaymentsForMonthResultSpecified = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xdb2)]));
        }
        
        public void getPaymentsForMonthAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            this.getPaymentsForMonthAsync(num, date, dateSpecified, null);
        }
        
        public void getPaymentsForMonthAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            if ((this.getPaymentsForMonthOperationCompleted == null)) {
                this.getPaymentsForMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPaymentsForMonthOperationCompleted);
            }
            // Same name key (0xbcb) as the blocking getPaymentsForMonth.
            string methodName = AndroidElectricity.A.StringTable.Get(0xbcb);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xdb6)];
            parameters[AndroidElectricity.A.IntTable.Get(0xdba)] = num;
            parameters[AndroidElectricity.A.IntTable.Get(0xdbe)] = date;
            parameters[AndroidElectricity.A.IntTable.Get(0xdc2)] = dateSpecified;
            this.InvokeAsync(methodName, parameters, this.getPaymentsForMonthOperationCompleted, userState);
        }
        
        private void OngetPaymentsForMonthOperationCompleted(object arg) {
            if ((this.getPaymentsForMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPaymentsForMonthCompleted(this, new getPaymentsForMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no date, so there is no Specified input flag, only the two out values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/verifyCredentials", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void verifyCredentials([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string uN, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, out bool verifyCredentialsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool verifyCredentialsResultSpecified) {
            string methodName = AndroidElectricity.A.StringTable.Get(0xbf2);
            object[] parameters = new object[AndroidElectricity.A.IntTable.Get(0xdc6)];
            parameters[AndroidElectricity.A.IntTable.Get(0xdca)] = uN;
            parameters[AndroidElectricity.A.IntTable.Get(0xdce)] = pass;
            object[] results = this.Invoke(methodName, parameters);
            // verifyCredentialsResult counts only when verifyCredentialsResultSpecified is true.
            // With the flag false, treat the credentials as not verified.
            verifyCredentialsResult = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xdd2)]));
            verifyCredentialsResultSpecified = ((bool)(results[AndroidElectricity.A.IntTable.Get(0xdd6)]));
        }
        
        public void verifyCredentialsAsync(string uN, string pass) {
            // Passes a null user state, so concurrent verifications cannot be told apart in the
            // completion event.
            this.verifyCredentialsAsync(uN, pass, null);
        }
    }
}
