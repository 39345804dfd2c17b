#pragma warning disable 1591

namespace AndroidElectricity.services.electricity.com.om {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class CRMAcountService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The add and remove accessors forward subscriptions to a separate handler delegate field,
        /// so += and -= on the event combine or remove delegates on that field; the update, key,
        /// credential, password and bill events below all follow this shape.
        /// </summary>
        public event updateUserDBFieldsCompletedEventHandler updateUserDBFieldsCompleted {
            add {
                this.updateUserDBFieldsCompletedHandler += value;
            }
            remove {
                this.updateUserDBFieldsCompletedHandler -= value;
            }
        }
        
        public event getKeyCompletedEventHandler getKeyCompleted {
            add {
                this.getKeyCompletedHandler += value;
            }
            remove {
                this.getKeyCompletedHandler -= value;
            }
        }
        
        public event verifyCredentialsforPasswordResetCompletedEventHandler verifyCredentialsforPasswordResetCompleted {
            add {
                this.verifyCredentialsforPasswordResetCompletedHandler += value;
            }
            remove {
                this.verifyCredentialsforPasswordResetCompletedHandler -= value;
            }
        }
        
        public event resetPasswordCompletedEventHandler resetPasswordCompleted {
            add {
                this.resetPasswordCompletedHandler += value;
            }
            remove {
                this.resetPasswordCompletedHandler -= value;
            }
        }
        
        public event GetBillCompletedEventHandler GetBillCompleted {
            add {
                this.GetBillCompletedHandler += value;
            }
            remove {
                this.GetBillCompletedHandler -= value;
            }
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits for the full round trip, and a SOAP fault from
        /// the server surfaces as an exception from Invoke instead of as a result. The int result
        /// comes back as an out parameter paired with its presence flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getServiceProviderID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getServiceProviderID([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, out int getServiceProviderIDResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getServiceProviderIDResultSpecified) {
            // Invoke returns an array in a fixed order, with the result value first and its
            // presence flag second; the two assignments below depend on that order.
            object[] results = this.Invoke("getServiceProviderID", new object[] {
                        num});
            // Unboxing to a non-nullable int throws if the slot holds null, so an absent value
            // here becomes an exception, not zero.
            getServiceProviderIDResult = ((int)(results[0]));
            // When this flag is false, the int above should not be read as a real answer even
            // though it has a value.
            getServiceProviderIDResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState, so completion handlers cannot tell concurrent calls to this
        /// overload apart by their UserState.
        /// </summary>
        public void getServiceProviderIDAsync(string num) {
            this.getServiceProviderIDAsync(num, null);
        }
        
        public void getServiceProviderIDAsync(string num, object userState) {
            // The callback delegate is created on first use and then reused for every later call,
            // so repeated async calls do not allocate a new delegate each time.
            if ((this.getServiceProviderIDOperationCompleted == null)) {
                this.getServiceProviderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServiceProviderIDOperationCompleted);
            }
            // Returns at once; the outcome is delivered later through the cached callback, and
            // userState is carried unchanged into the event args.
            this.InvokeAsync("getServiceProviderID", new object[] {
                        num}, this.getServiceProviderIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path: arg is the InvokeCompletedEventArgs built by the base class, and its
        /// Results, Error, Cancelled and UserState are copied into the typed args so subscribers
        /// can check Error and Cancelled before reading results.
        /// </summary>
        private void OngetServiceProviderIDOperationCompleted(object arg) {
            // With no subscriber the result, including any error, is dropped without notice.
            if ((this.getServiceProviderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServiceProviderIDCompleted(this, new getServiceProviderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return value is declared nullable in XML, so a missing provider name maps to a null
        /// string instead of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getServiceProviderName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string getServiceProviderName(int SPID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool SPIDSpecified) {
            // SPIDSpecified is sent beside SPID under the XmlSerializer Specified convention,
            // where false tells the serializer to leave the SPID element out of the request.
            object[] results = this.Invoke("getServiceProviderName", new object[] {
                        SPID,
                        SPIDSpecified});
            // Casting a null slot to string gives null, so callers must handle a null name.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same null-userState shortcut as the other Async overloads; the specified flag must still
        /// be supplied by the caller.
        /// </summary>
        public void getServiceProviderNameAsync(int SPID, bool SPIDSpecified) {
            this.getServiceProviderNameAsync(SPID, SPIDSpecified, null);
        }
        
        public void getServiceProviderNameAsync(int SPID, bool SPIDSpecified, object userState) {
            if ((this.getServiceProviderNameOperationCompleted == null)) {
                this.getServiceProviderNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServiceProviderNameOperationCompleted);
            }
            this.InvokeAsync("getServiceProviderName", new object[] {
                        SPID,
                        SPIDSpecified}, this.getServiceProviderNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Mirrors the other completion handlers; the name is read later from the typed event args,
        /// not returned here.
        /// </summary>
        private void OngetServiceProviderNameOperationCompleted(object arg) {
            if ((this.getServiceProviderNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServiceProviderNameCompleted(this, new getServiceProviderNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike getServiceProviderID, the date result is nullable, so an absent date can arrive
        /// as null as well as through the flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getBillDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getBillDate([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<System.DateTime> getBillDateResult, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out bool getBillDateResultSpecified) {
            object[] results = this.Invoke("getBillDate", new object[] {
                        num});
            // Casting a null slot to DateTime? yields null without throwing. For example, results
            // of {null, false} give a null date and false.
            getBillDateResult = ((System.Nullable<System.DateTime>)(results[0]));
            getBillDateResultSpecified = ((bool)(results[1]));
        }
        
        public void getBillDateAsync(string num) {
            this.getBillDateAsync(num, null);
        }
        
        public void getBillDateAsync(string num, object userState) {
            if ((this.getBillDateOperationCompleted == null)) {
                this.getBillDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBillDateOperationCompleted);
            }
            this.InvokeAsync("getBillDate", new object[] {
                        num}, this.getBillDateOperationCompleted, userState);
        }
        
        private void OngetBillDateOperationCompleted(object arg) {
            if ((this.getBillDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBillDateCompleted(this, new getBillDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an optional input date plus its flag; passing date = null with dateSpecified =
        /// false leaves the date out of the request entirely.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getBillDueDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getBillDueDate([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<System.DateTime> getBillDueDateResult, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out bool getBillDueDateResultSpecified) {
            // The argument order here must match the parameter order declared on the method, since
            // the values are matched to request elements by position.
            object[] results = this.Invoke("getBillDueDate", new object[] {
                        num,
                        date,
                        dateSpecified});
            // Same nullable handling as getBillDate: an absent due date comes back as null, not as
            // an exception.
            getBillDueDateResult = ((System.Nullable<System.DateTime>)(results[0]));
            getBillDueDateResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards to the four-argument overload with a null userState.
        /// </summary>
        public void getBillDueDateAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            this.getBillDueDateAsync(num, date, dateSpecified, null);
        }
        
        /// <summary>
        /// Shares the lazily created callback pattern; the three request values are passed in the
        /// same order as in the blocking version.
        /// </summary>
        public void getBillDueDateAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            if ((this.getBillDueDateOperationCompleted == null)) {
                this.getBillDueDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBillDueDateOperationCompleted);
            }
            this.InvokeAsync("getBillDueDate", new object[] {
                        num,
                        date,
                        dateSpecified}, this.getBillDueDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getBillDueDateCompleted only when someone has subscribed, wrapping the base
        /// completion data in the typed args.
        /// </summary>
        private void OngetBillDueDateOperationCompleted(object arg) {
            if ((this.getBillDueDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBillDueDateCompleted(this, new getBillDueDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an optional date d with its flag dSpecified and receives a bool answer with its
        /// own presence flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/checkSearchDateExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void checkSearchDateExists([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> d, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] bool dSpecified, out bool checkSearchDateExistsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool checkSearchDateExistsResultSpecified) {
            object[] results = this.Invoke("checkSearchDateExists", new object[] {
                        num,
                        d,
                        dSpecified});
            // A non-nullable bool unbox, so a null result slot throws; callers should also check
            // the flag before trusting a false.
            checkSearchDateExistsResult = ((bool)(results[0]));
            checkSearchDateExistsResultSpecified = ((bool)(results[1]));
        }
        
        public void checkSearchDateExistsAsync(string num, System.Nullable<System.DateTime> d, bool dSpecified) {
            this.checkSearchDateExistsAsync(num, d, dSpecified, null);
        }
        
        public void checkSearchDateExistsAsync(string num, System.Nullable<System.DateTime> d, bool dSpecified, object userState) {
            if ((this.checkSearchDateExistsOperationCompleted == null)) {
                this.checkSearchDateExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckSearchDateExistsOperationCompleted);
            }
            this.InvokeAsync("checkSearchDateExists", new object[] {
                        num,
                        d,
                        dSpecified}, this.checkSearchDateExistsOperationCompleted, userState);
        }
        
        private void OncheckSearchDateExistsOperationCompleted(object arg) {
            if ((this.checkSearchDateExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkSearchDateExistsCompleted(this, new checkSearchDateExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the amount as a double; the date and flag follow the same optional-input rule as
        /// getBillDueDate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getCurrentAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getCurrentAmount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] bool dateSpecified, out double getCurrentAmountResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getCurrentAmountResultSpecified) {
            object[] results = this.Invoke("getCurrentAmount", new object[] {
                        num,
                        date,
                        dateSpecified});
            // The double is unboxed directly, so a null slot throws, and 0.0 with a false flag
            // means no amount was reported, not a zero balance.
            getCurrentAmountResult = ((double)(results[0]));
            getCurrentAmountResultSpecified = ((bool)(results[1]));
        }
        
        public void getCurrentAmountAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            this.getCurrentAmountAsync(num, date, dateSpecified, null);
        }
        
        public void getCurrentAmountAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            if ((this.getCurrentAmountOperationCompleted == null)) {
                this.getCurrentAmountOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCurrentAmountOperationCompleted);
            }
            this.InvokeAsync("getCurrentAmount", new object[] {
                        num,
                        date,
                        dateSpecified}, this.getCurrentAmountOperationCompleted, userState);
        }
        
        private void OngetCurrentAmountOperationCompleted(object arg) {
            if ((this.getCurrentAmountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCurrentAmountCompleted(this, new getCurrentAmountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and result shape as getCurrentAmount but calls the total-amount operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getTotalAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getTotalAmount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] bool dateSpecified, out double getTotalAmountResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool getTotalAmountResultSpecified) {
            object[] results = this.Invoke("getTotalAmount", new object[] {
                        num,
                        date,
                        dateSpecified});
            // Unboxing follows the getCurrentAmount rules: the double must be present, and the
            // flag in results[1] decides whether it is meaningful.
            getTotalAmountResult = ((double)(results[0]));
            getTotalAmountResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Starts the total-amount call with a null userState, handing off to the overload that
        /// also takes userState.
        /// </summary>
        public void getTotalAmountAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            this.getTotalAmountAsync(num, date, dateSpecified, null);
        }
    }
}

#pragma warning restore 1591
