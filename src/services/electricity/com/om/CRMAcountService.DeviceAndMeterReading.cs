/*
 * Wraps SOAP operations of a remote account service as client calls: device and push-registration
 * details, token, package and sender lookups, a meter-reading submission and a location query,
 * plus asynchronous completion for a credentials check. Each blocking method hands its arguments
 * to Invoke as a positional object array and casts the returned slots back to typed values. Each
 * asynchronous method creates its completion delegate on first use, queues the call through
 * InvokeAsync and later gets an InvokeCompletedEventArgs in its On…OperationCompleted handler.
 * That handler rewraps the results in an operation-specific event-args type and raises the
 * matching event, so callers subscribe to the event before starting the call.
 */
namespace AndroidElectricity.services.electricity.com.om {
    public partial class CRMAcountService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the credentials check without blocking; the outcome arrives only through the
        /// verifyCredentialsCompleted event, with userState echoed back so a handler can tell
        /// overlapping calls apart.
        /// </summary>
        public void verifyCredentialsAsync(string uN, string pass, object userState) {
            // The callback delegate is built on the first asynchronous call and then reused by
            // every later call on this instance, so repeated calls do not allocate a new delegate
            // each time.
            if ((this.verifyCredentialsOperationCompleted == null)) {
                this.verifyCredentialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnverifyCredentialsOperationCompleted);
            }
            // Arguments are matched to the operation's parameters by position, so the user name
            // must come before the password here; InvokeAsync returns at once and the reply is
            // delivered to the completion callback.
            this.InvokeAsync("verifyCredentials", new object[] {
                        uN,
                        pass}, this.verifyCredentialsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished asynchronous call from the protocol base class; if nobody has
        /// subscribed to verifyCredentialsCompleted, the reply, error and cancellation state are
        /// discarded without notice.
        /// </summary>
        private void OnverifyCredentialsOperationCompleted(object arg) {
            if ((this.verifyCredentialsCompleted != null)) {
                // The base class passes its completion data as a plain object, so it is cast back
                // to InvokeCompletedEventArgs to reach Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they are, so a failed call
                // still raises the event and the handler must check Error before reading any
                // result.
                this.verifyCredentialsCompleted(this, new verifyCredentialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends the account number and device value and waits for the service's
        /// string reply; a SOAP fault from the service surfaces as an exception from Invoke, not as
        /// a returned value.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/sendDeviceInformation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string sendDeviceInformation([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountN, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string deviceT) {
            // Invoke matches the array to this method's parameters by position, so accountN must
            // stay first and deviceT second; reordering them would send each value under the other
            // name.
            object[] results = this.Invoke("sendDeviceInformation", new object[] {
                        accountN,
                        deviceT});
            // With a string return and no out parameters, the reply is the only slot, index 0;
            // because the element is nullable, the result may be null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState; the completion event then carries
        /// null in its UserState.
        /// </summary>
        public void sendDeviceInformationAsync(string accountN, string deviceT) {
            this.sendDeviceInformationAsync(accountN, deviceT, null);
        }
        
        /// <summary>
        /// Queues sendDeviceInformation in the background and reports through
        /// sendDeviceInformationCompleted, following the same lazily created callback pattern as
        /// the other asynchronous methods.
        /// </summary>
        public void sendDeviceInformationAsync(string accountN, string deviceT, object userState) {
            if ((this.sendDeviceInformationOperationCompleted == null)) {
                this.sendDeviceInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDeviceInformationOperationCompleted);
            }
            this.InvokeAsync("sendDeviceInformation", new object[] {
                        accountN,
                        deviceT}, this.sendDeviceInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sendDeviceInformationCompleted only when a handler is attached, wrapping the raw
        /// completion data in sendDeviceInformationCompletedEventArgs.
        /// </summary>
        private void OnsendDeviceInformationOperationCompleted(object arg) {
            if ((this.sendDeviceInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendDeviceInformationCompleted(this, new sendDeviceInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call carrying five strings for push registration of an Android device; each is
        /// a nullable element, so null arguments are sent as nil elements rather than being
        /// dropped.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/sendAndroidDeviceInformation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string sendAndroidDeviceInformation([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sendID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string authToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string packName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string regID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountNum) {
            // The five values go in the declared parameter order: sendID in slot 0, authToken in
            // 1, packName in 2, regID in 3 and accountNum in 4. Swapping any two would pair the
            // wrong value with each parameter.
            object[] results = this.Invoke("sendAndroidDeviceInformation", new object[] {
                        sendID,
                        authToken,
                        packName,
                        regID,
                        accountNum});
            // The string reply is the sole entry of the results array and may be null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the six-argument overload with a null userState.
        /// </summary>
        public void sendAndroidDeviceInformationAsync(string sendID, string authToken, string packName, string regID, string accountNum) {
            this.sendAndroidDeviceInformationAsync(sendID, authToken, packName, regID, accountNum, null);
        }
        
        /// <summary>
        /// The parameter list must mirror the blocking method's, because InvokeAsync uses the same
        /// positional mapping for the operation named in its first argument.
        /// </summary>
        public void sendAndroidDeviceInformationAsync(string sendID, string authToken, string packName, string regID, string accountNum, object userState) {
            if ((this.sendAndroidDeviceInformationOperationCompleted == null)) {
                this.sendAndroidDeviceInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendAndroidDeviceInformationOperationCompleted);
            }
            this.InvokeAsync("sendAndroidDeviceInformation", new object[] {
                        sendID,
                        authToken,
                        packName,
                        regID,
                        accountNum}, this.sendAndroidDeviceInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sendAndroidDeviceInformation; it does nothing when no handler is
        /// attached to sendAndroidDeviceInformationCompleted.
        /// </summary>
        private void OnsendAndroidDeviceInformationOperationCompleted(object arg) {
            if ((this.sendAndroidDeviceInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendAndroidDeviceInformationCompleted(this, new sendAndroidDeviceInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking lookup that sends one account number and returns the service's string answer,
        /// possibly null.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/AndroidAuthToken", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AndroidAuthToken([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountN) {
            // A single-element array is still required, since Invoke always takes the parameters
            // as an array.
            object[] results = this.Invoke("AndroidAuthToken", new object[] {
                        accountN});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form with no caller state; the result comes back through
        /// AndroidAuthTokenCompleted.
        /// </summary>
        public void AndroidAuthTokenAsync(string accountN) {
            this.AndroidAuthTokenAsync(accountN, null);
        }
        
        public void AndroidAuthTokenAsync(string accountN, object userState) {
            if ((this.AndroidAuthTokenOperationCompleted == null)) {
                this.AndroidAuthTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAndroidAuthTokenOperationCompleted);
            }
            this.InvokeAsync("AndroidAuthToken", new object[] {
                        accountN}, this.AndroidAuthTokenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion data to AndroidAuthTokenCompletedEventArgs before
        /// raising the event.
        /// </summary>
        private void OnAndroidAuthTokenOperationCompleted(object arg) {
            if ((this.AndroidAuthTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AndroidAuthTokenCompleted(this, new AndroidAuthTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as AndroidAuthToken, but for the AndroidPackageName
        /// operation, so one account number goes in and one nullable string comes back.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/AndroidPackageName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AndroidPackageName([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountN) {
            object[] results = this.Invoke("AndroidPackageName", new object[] {
                        accountN});
            return ((string)(results[0]));
        }
        
        public void AndroidPackageNameAsync(string accountN) {
            this.AndroidPackageNameAsync(accountN, null);
        }
        
        /// <summary>
        /// Queues the package-name lookup; the completion delegate field is shared by every
        /// AndroidPackageNameAsync call on this instance.
        /// </summary>
        public void AndroidPackageNameAsync(string accountN, object userState) {
            if ((this.AndroidPackageNameOperationCompleted == null)) {
                this.AndroidPackageNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAndroidPackageNameOperationCompleted);
            }
            this.InvokeAsync("AndroidPackageName", new object[] {
                        accountN}, this.AndroidPackageNameOperationCompleted, userState);
        }
        
        private void OnAndroidPackageNameOperationCompleted(object arg) {
            if ((this.AndroidPackageNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AndroidPackageNameCompleted(this, new AndroidPackageNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Account-number lookup for the AndroidSenderID operation, following the same
        /// single-string request and reply pattern.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/AndroidSenderID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AndroidSenderID([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountN) {
            object[] results = this.Invoke("AndroidSenderID", new object[] {
                        accountN});
            return ((string)(results[0]));
        }
        
        public void AndroidSenderIDAsync(string accountN) {
            this.AndroidSenderIDAsync(accountN, null);
        }
        
        public void AndroidSenderIDAsync(string accountN, object userState) {
            if ((this.AndroidSenderIDOperationCompleted == null)) {
                this.AndroidSenderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAndroidSenderIDOperationCompleted);
            }
            this.InvokeAsync("AndroidSenderID", new object[] {
                        accountN}, this.AndroidSenderIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AndroidSenderIDCompleted only when at least one handler is attached.
        /// </summary>
        private void OnAndroidSenderIDOperationCompleted(object arg) {
            if ((this.AndroidSenderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AndroidSenderIDCompleted(this, new AndroidSenderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Account-number lookup for the AndroidRegistrationID operation, returning a nullable
        /// string.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/AndroidRegistrationID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AndroidRegistrationID([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountN) {
            object[] results = this.Invoke("AndroidRegistrationID", new object[] {
                        accountN});
            return ((string)(results[0]));
        }
        
        public void AndroidRegistrationIDAsync(string accountN) {
            this.AndroidRegistrationIDAsync(accountN, null);
        }
        
        public void AndroidRegistrationIDAsync(string accountN, object userState) {
            if ((this.AndroidRegistrationIDOperationCompleted == null)) {
                this.AndroidRegistrationIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAndroidRegistrationIDOperationCompleted);
            }
            this.InvokeAsync("AndroidRegistrationID", new object[] {
                        accountN}, this.AndroidRegistrationIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps completion data for AndroidRegistrationIDCompleted; errors and cancellation pass
        /// through to the handler unchanged.
        /// </summary>
        private void OnAndroidRegistrationIDOperationCompleted(object arg) {
            if ((this.AndroidRegistrationIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AndroidRegistrationIDCompleted(this, new AndroidRegistrationIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Submits a meter reading and returns its outcome through out parameters. Each value-type
        /// argument has a companion bool marked XmlIgnore, which follows the XmlSerializer
        /// convention in which a false Specified flag leaves the matching element out of the
        /// request. For example, reading 1520.5 with readingSpecified false sends no reading
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/submitMeterReading2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void submitMeterReading2([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountN, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string PhoneN, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sProvider, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string DID, double reading, [System.Xml.Serialization.XmlIgnoreAttribute()] bool readingSpecified, System.DateTime readDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool readDateSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> _updateProcess, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] bool _updateProcessSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> _updateDateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool _updateDateTimeSpecified, out int submitMeterReading2Result, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool submitMeterReading2ResultSpecified) {
            // Twelve values go in declared order, each data value immediately followed by its
            // Specified flag; shifting one entry would pair a flag with the wrong value.
            object[] results = this.Invoke("submitMeterReading2", new object[] {
                        accountN,
                        PhoneN,
                        sProvider,
                        DID,
                        reading,
                        readingSpecified,
                        readDate,
                        readDateSpecified,
                        _updateProcess,
                        _updateProcessSpecified,
                        _updateDateTime,
                        _updateDateTimeSpecified});
            // The operation returns nothing directly, so the first out parameter occupies
            // results[0]; a reply that omits the integer element arrives as 0.
            submitMeterReading2Result = ((int)(results[0]));
            // The second slot records whether the result element was actually present, letting a
            // caller tell a real 0 from a missing value.
            submitMeterReading2ResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Asynchronous submission without caller state; the meter-reading outcome is read from
        /// submitMeterReading2Completed rather than from out parameters.
        /// </summary>
        public void submitMeterReading2Async(string accountN, string PhoneN, string sProvider, string DID, double reading, bool readingSpecified, System.DateTime readDate, bool readDateSpecified, System.Nullable<int> _updateProcess, bool _updateProcessSpecified, System.Nullable<System.DateTime> _updateDateTime, bool _updateDateTimeSpecified) {
            this.submitMeterReading2Async(accountN, PhoneN, sProvider, DID, reading, readingSpecified, readDate, readDateSpecified, _updateProcess, _updateProcessSpecified, _updateDateTime, _updateDateTimeSpecified, null);
        }
        
        /// <summary>
        /// Takes the same twelve request values as the blocking method but has no out parameters,
        /// since the reply reaches the caller only through the completion event.
        /// </summary>
        public void submitMeterReading2Async(string accountN, string PhoneN, string sProvider, string DID, double reading, bool readingSpecified, System.DateTime readDate, bool readDateSpecified, System.Nullable<int> _updateProcess, bool _updateProcessSpecified, System.Nullable<System.DateTime> _updateDateTime, bool _updateDateTimeSpecified, object userState) {
            if ((this.submitMeterReading2OperationCompleted == null)) {
                this.submitMeterReading2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitMeterReading2OperationCompleted);
            }
            // The array layout must match the blocking call exactly, because both calls go through
            // the same operation definition.
            this.InvokeAsync("submitMeterReading2", new object[] {
                        accountN,
                        PhoneN,
                        sProvider,
                        DID,
                        reading,
                        readingSpecified,
                        readDate,
                        readDateSpecified,
                        _updateProcess,
                        _updateProcessSpecified,
                        _updateDateTime,
                        _updateDateTimeSpecified}, this.submitMeterReading2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array, which holds the integer and its Specified flag, in
        /// submitMeterReading2CompletedEventArgs for subscribers.
        /// </summary>
        private void OnsubmitMeterReading2OperationCompleted(object arg) {
            if ((this.submitMeterReading2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitMeterReading2Completed(this, new submitMeterReading2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches an array of doubles for an account; no asynchronous form is declared among these
        /// members.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getXLocationData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public double[] getXLocationData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc) {
            // Sends the single account value as the only element of the parameter array.
            object[] results = this.Invoke("getXLocationData", new object[] {
                        acc});
            // The reply array is marked nullable, so the cast result may be null rather than
            // empty; callers should check for null before reading its length or elements.
            return ((double[])(results[0]));
        }
    }
}
