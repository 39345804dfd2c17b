/*
 * Client-side SOAP calls to the account service. Each operation has a blocking method that calls
 * Invoke and unpacks the returned object array. It also has an Async pair that calls InvokeAsync
 * and later raises a completion delegate carrying the results, error, cancel flag and the caller's
 * state. The operation name string selects the method of that name on this class, and that
 * method's SoapDocumentMethod attribute fixes the action, literal encoding and wrapped request
 * element. Each SendOrPostCallback field is built on first use and shared by later calls on the
 * same instance.
 */
namespace AndroidElectricity.services.electricity.com.om {
    
    public partial class CRMAcountService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// OnupdateUserDBFieldsOperationCompleted calls this delegate when an updateUserDBFields
        /// call finishes. While it is null, the finished call's results, error and state are
        /// discarded without notice.
        /// </summary>
        private updateUserDBFieldsCompletedEventHandler updateUserDBFieldsCompletedHandler;
        
        /// <summary>
        /// Completion delegate for getKey, read only by OngetKeyOperationCompleted. When it is
        /// null, getKey results are dropped.
        /// </summary>
        private getKeyCompletedEventHandler getKeyCompletedHandler;
        
        /// <summary>
        /// Completion delegate for verifyCredentialsforPasswordReset, with the same null rule as
        /// the field above.
        /// </summary>
        private verifyCredentialsforPasswordResetCompletedEventHandler verifyCredentialsforPasswordResetCompletedHandler;
        
        /// <summary>
        /// Completion delegate that OnresetPasswordOperationCompleted calls with the resetPassword
        /// outcome.
        /// </summary>
        private resetPasswordCompletedEventHandler resetPasswordCompletedHandler;
        
        /// <summary>
        /// Completion delegate for GetBill, whose results carry the BillData reply.
        /// </summary>
        private GetBillCompletedEventHandler GetBillCompletedHandler;
        
        /// <summary>
        /// Overload without caller state. It passes null, so the completion args carry a null
        /// UserState and overlapping calls cannot be told apart by it.
        /// </summary>
        public void getXLocationDataAsync(string acc) {
            this.getXLocationDataAsync(acc, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once. The reply, or any fault, reaches the caller only
        /// through getXLocationDataCompleted.
        /// </summary>
        public void getXLocationDataAsync(string acc, object userState) {
            // The callback is created once per proxy instance and reused by every later
            // getXLocationData call, so repeated calls do not allocate a new delegate.
            if ((this.getXLocationDataOperationCompleted == null)) {
                this.getXLocationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetXLocationDataOperationCompleted);
            }
            // The object array must list the arguments in the same order as the operation's
            // parameters, because they are matched to request elements by position.
            this.InvokeAsync("getXLocationData", new object[] {
                        acc}, this.getXLocationDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the protocol posts completion. arg is the InvokeCompletedEventArgs that
        /// InvokeAsync built for this call.
        /// </summary>
        private void OngetXLocationDataOperationCompleted(object arg) {
            // With no subscriber, the call has still run on the server; only its result is lost.
            if ((this.getXLocationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the reply values in order, and Error is set when the call failed.
                // UserState hands back whatever object was passed to the Async method.
                this.getXLocationDataCompleted(this, new getXLocationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal, wrapped document style: the request is one element holding acc. The reply wraps
        /// a nullable array of doubles whose items use the arrays namespace named in the attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getYLocationData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public double[] getYLocationData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc) {
            // Blocks the calling thread until the reply arrives or the protocol's Timeout expires.
            // A SOAP fault or transport failure surfaces as an exception from Invoke.
            object[] results = this.Invoke("getYLocationData", new object[] {
                        acc});
            // results[0] is the return value. A nil array in the reply arrives as null, so callers
            // must allow for a null result as well as an empty one.
            return ((double[])(results[0]));
        }
        
        public void getYLocationDataAsync(string acc) {
            this.getYLocationDataAsync(acc, null);
        }
        
        /// <summary>
        /// userState is not sent to the server; it is handed back unchanged in the completion args.
        /// </summary>
        public void getYLocationDataAsync(string acc, object userState) {
            if ((this.getYLocationDataOperationCompleted == null)) {
                this.getYLocationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetYLocationDataOperationCompleted);
            }
            this.InvokeAsync("getYLocationData", new object[] {
                        acc}, this.getYLocationDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the four InvokeCompletedEventArgs fields into getYLocationDataCompletedEventArgs,
        /// then raises getYLocationDataCompleted with this proxy as sender.
        /// </summary>
        private void OngetYLocationDataOperationCompleted(object arg) {
            if ((this.getYLocationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getYLocationDataCompleted(this, new getYLocationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as getYLocationData but returns strings. XmlArrayItem IsNullable false means
        /// single items are not written as nil, while the array itself may be.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getLocationEnglishName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public string[] getLocationEnglishName([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc) {
            object[] results = this.Invoke("getLocationEnglishName", new object[] {
                        acc});
            // A nil array in the reply gives null here, not an empty array.
            return ((string[])(results[0]));
        }
        
        public void getLocationEnglishNameAsync(string acc) {
            this.getLocationEnglishNameAsync(acc, null);
        }
        
        public void getLocationEnglishNameAsync(string acc, object userState) {
            if ((this.getLocationEnglishNameOperationCompleted == null)) {
                this.getLocationEnglishNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLocationEnglishNameOperationCompleted);
            }
            this.InvokeAsync("getLocationEnglishName", new object[] {
                        acc}, this.getLocationEnglishNameOperationCompleted, userState);
        }
        
        private void OngetLocationEnglishNameOperationCompleted(object arg) {
            if ((this.getLocationEnglishNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLocationEnglishNameCompleted(this, new getLocationEnglishNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another single-argument, string-array lookup keyed by acc; only the action and element
        /// names differ from getLocationEnglishName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getLocationPhoneNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public string[] getLocationPhoneNumber([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc) {
            // The operation has no out parameters, so results holds just the return value in its
            // first slot.
            object[] results = this.Invoke("getLocationPhoneNumber", new object[] {
                        acc});
            return ((string[])(results[0]));
        }
        
        public void getLocationPhoneNumberAsync(string acc) {
            this.getLocationPhoneNumberAsync(acc, null);
        }
        
        public void getLocationPhoneNumberAsync(string acc, object userState) {
            if ((this.getLocationPhoneNumberOperationCompleted == null)) {
                this.getLocationPhoneNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLocationPhoneNumberOperationCompleted);
            }
            this.InvokeAsync("getLocationPhoneNumber", new object[] {
                        acc}, this.getLocationPhoneNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// This path is taken after failures too. A subscriber should check Error before reading
        /// the string array.
        /// </summary>
        private void OngetLocationPhoneNumberOperationCompleted(object arg) {
            if ((this.getLocationPhoneNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLocationPhoneNumberCompleted(this, new getLocationPhoneNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void method with two out parameters. Invoke returns them in declaration order: the
        /// bool result first, then its Specified flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/FirstLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FirstLogin([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc, out bool FirstLoginResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool FirstLoginResultSpecified) {
            object[] results = this.Invoke("FirstLogin", new object[] {
                        acc});
            // The unboxing casts need these exact types. A reply without the result element leaves
            // FirstLoginResult false, and a false FirstLoginResultSpecified then tells that case
            // apart from a real false answer.
            FirstLoginResult = ((bool)(results[0]));
            FirstLoginResultSpecified = ((bool)(results[1]));
        }
        
        public void FirstLoginAsync(string acc) {
            this.FirstLoginAsync(acc, null);
        }
        
        public void FirstLoginAsync(string acc, object userState) {
            if ((this.FirstLoginOperationCompleted == null)) {
                this.FirstLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFirstLoginOperationCompleted);
            }
            this.InvokeAsync("FirstLogin", new object[] {
                        acc}, this.FirstLoginOperationCompleted, userState);
        }
        
        private void OnFirstLoginOperationCompleted(object arg) {
            if ((this.FirstLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FirstLoginCompleted(this, new FirstLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Checks an account number passed as num. startRegistration calls the Async form with the
        /// account field's text and its 60-second timer as state.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/checkUserExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void checkUserExists([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, out bool checkUserExistsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool checkUserExistsResultSpecified) {
            object[] results = this.Invoke("checkUserExists", new object[] {
                        num});
            // Same layout as FirstLogin: results[0] is the answer and results[1] says whether the
            // reply held it.
            checkUserExistsResult = ((bool)(results[0]));
            checkUserExistsResultSpecified = ((bool)(results[1]));
        }
        
        public void checkUserExistsAsync(string num) {
            this.checkUserExistsAsync(num, null);
        }
        
        /// <summary>
        /// A second call made before the first finishes reuses the same callback, so the two
        /// completions differ only by their UserState.
        /// </summary>
        public void checkUserExistsAsync(string num, object userState) {
            if ((this.checkUserExistsOperationCompleted == null)) {
                this.checkUserExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckUserExistsOperationCompleted);
            }
            this.InvokeAsync("checkUserExists", new object[] {
                        num}, this.checkUserExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises checkUserExistsCompleted, the event that startRegistration subscribes
        /// CheckUserExistsCompleted to.
        /// </summary>
        private void OncheckUserExistsOperationCompleted(object arg) {
            if ((this.checkUserExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkUserExistsCompleted(this, new checkUserExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes acc and returns an int code with its Specified flag. A reply without the code
        /// leaves the int at 0 and the flag false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/generateMobilePassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void generateMobilePassword([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc, out int generateMobilePasswordResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool generateMobilePasswordResultSpecified) {
            object[] results = this.Invoke("generateMobilePassword", new object[] {
                        acc});
            generateMobilePasswordResult = ((int)(results[0]));
            generateMobilePasswordResultSpecified = ((bool)(results[1]));
        }
        
        public void generateMobilePasswordAsync(string acc) {
            this.generateMobilePasswordAsync(acc, null);
        }
        
        public void generateMobilePasswordAsync(string acc, object userState) {
            if ((this.generateMobilePasswordOperationCompleted == null)) {
                this.generateMobilePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OngenerateMobilePasswordOperationCompleted);
            }
            this.InvokeAsync("generateMobilePassword", new object[] {
                        acc}, this.generateMobilePasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Cancelled is passed through unchanged, so a subscriber can tell a cancelled call from
        /// one that failed with an Error.
        /// </summary>
        private void OngenerateMobilePasswordOperationCompleted(object arg) {
            if ((this.generateMobilePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generateMobilePasswordCompleted(this, new generateMobilePasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two string inputs, acc then phone, sent in that order. The reply is an int code with its
        /// Specified flag, unpacked the same way as generateMobilePassword.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/sendKeyInSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void sendKeyInSMS([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, out int sendKeyInSMSResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool sendKeyInSMSResultSpecified) {
            object[] results = this.Invoke("sendKeyInSMS", new object[] {
                        acc,
                        phone});
            sendKeyInSMSResult = ((int)(results[0]));
            sendKeyInSMSResultSpecified = ((bool)(results[1]));
        }
        
        public void sendKeyInSMSAsync(string acc, string phone) {
            this.sendKeyInSMSAsync(acc, phone, null);
        }
        
        public void sendKeyInSMSAsync(string acc, string phone, object userState) {
            if ((this.sendKeyInSMSOperationCompleted == null)) {
                this.sendKeyInSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendKeyInSMSOperationCompleted);
            }
            this.InvokeAsync("sendKeyInSMS", new object[] {
                        acc,
                        phone}, this.sendKeyInSMSOperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion args hold the same two-slot layout as the blocking method: the code
        /// first, the Specified flag second.
        /// </summary>
        private void OnsendKeyInSMSOperationCompleted(object arg) {
            if ((this.sendKeyInSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendKeyInSMSCompleted(this, new sendKeyInSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five string inputs, and their order in the object array must follow the parameter list
        /// exactly. Otherwise email and password, for instance, would be sent under each other's
        /// element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/updateUserDBFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateUserDBFields([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string email, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string typeHolder, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountNumberTmp, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string password, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accountNumber, out int updateUserDBFieldsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool updateUserDBFieldsResultSpecified) {
            object[] results = this.Invoke("updateUserDBFields", new object[] {
                        email,
                        typeHolder,
                        accountNumberTmp,
                        password,
                        accountNumber});
            updateUserDBFieldsResult = ((int)(results[0]));
            updateUserDBFieldsResultSpecified = ((bool)(results[1]));
        }
        
        public void updateUserDBFieldsAsync(string email, string typeHolder, string accountNumberTmp, string password, string accountNumber) {
            this.updateUserDBFieldsAsync(email, typeHolder, accountNumberTmp, password, accountNumber, null);
        }
        
        public void updateUserDBFieldsAsync(string email, string typeHolder, string accountNumberTmp, string password, string accountNumber, object userState) {
            if ((this.updateUserDBFieldsOperationCompleted == null)) {
                this.updateUserDBFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateUserDBFieldsOperationCompleted);
            }
            this.InvokeAsync("updateUserDBFields", new object[] {
                        email,
                        typeHolder,
                        accountNumberTmp,
                        password,
                        accountNumber}, this.updateUserDBFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// This callback reads the private updateUserDBFieldsCompletedHandler field, not an event,
        /// so only code that assigns that field gets the result.
        /// </summary>
        private void OnupdateUserDBFieldsOperationCompleted(object arg) {
            if ((this.updateUserDBFieldsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateUserDBFieldsCompletedHandler(this, new updateUserDBFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends acc, email and key and returns a string, which may be null because the return
        /// element is nullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/getKey", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string getKey([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string email, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string key) {
            object[] results = this.Invoke("getKey", new object[] {
                        acc,
                        email,
                        key});
            // results[0] holds the only reply value. No Specified flag is needed because a string
            // can carry null itself.
            return ((string)(results[0]));
        }
        
        public void getKeyAsync(string acc, string email, string key) {
            this.getKeyAsync(acc, email, key, null);
        }
        
        public void getKeyAsync(string acc, string email, string key, object userState) {
            if ((this.getKeyOperationCompleted == null)) {
                this.getKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeyOperationCompleted);
            }
            this.InvokeAsync("getKey", new object[] {
                        acc,
                        email,
                        key}, this.getKeyOperationCompleted, userState);
        }
        
        private void OngetKeyOperationCompleted(object arg) {
            if ((this.getKeyCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeyCompletedHandler(this, new getKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes account, resident ID and phone, and answers with an int code and Specified flag.
        /// ForgotPasswordActivity runs this check before the reset screen sends the same three
        /// values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/verifyCredentialsforPasswordReset", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void verifyCredentialsforPasswordReset([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string residentID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, out int verifyCredentialsforPasswordResetResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool verifyCredentialsforPasswordResetResultSpecified) {
            object[] results = this.Invoke("verifyCredentialsforPasswordReset", new object[] {
                        acc,
                        residentID,
                        phone});
            verifyCredentialsforPasswordResetResult = ((int)(results[0]));
            verifyCredentialsforPasswordResetResultSpecified = ((bool)(results[1]));
        }
        
        public void verifyCredentialsforPasswordResetAsync(string acc, string residentID, string phone) {
            this.verifyCredentialsforPasswordResetAsync(acc, residentID, phone, null);
        }
        
        public void verifyCredentialsforPasswordResetAsync(string acc, string residentID, string phone, object userState) {
            if ((this.verifyCredentialsforPasswordResetOperationCompleted == null)) {
                this.verifyCredentialsforPasswordResetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnverifyCredentialsforPasswordResetOperationCompleted);
            }
            this.InvokeAsync("verifyCredentialsforPasswordReset", new object[] {
                        acc,
                        residentID,
                        phone}, this.verifyCredentialsforPasswordResetOperationCompleted, userState);
        }
        
        private void OnverifyCredentialsforPasswordResetOperationCompleted(object arg) {
            if ((this.verifyCredentialsforPasswordResetCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.verifyCredentialsforPasswordResetCompletedHandler(this, new verifyCredentialsforPasswordResetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds newPassword as a fourth input after the three checked values. _resetPassword fills
        /// them from the Intent extras and the new password field.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/resetPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void resetPassword([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string acc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string residentID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string newPassword, out int resetPasswordResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool resetPasswordResultSpecified) {
            object[] results = this.Invoke("resetPassword", new object[] {
                        acc,
                        residentID,
                        phone,
                        newPassword});
            resetPasswordResult = ((int)(results[0]));
            resetPasswordResultSpecified = ((bool)(results[1]));
        }
        
        public void resetPasswordAsync(string acc, string residentID, string phone, string newPassword) {
            this.resetPasswordAsync(acc, residentID, phone, newPassword, null);
        }
        
        /// <summary>
        /// _resetPassword passes its 60-second timer as userState, so the completion args hand that
        /// same timer back.
        /// </summary>
        public void resetPasswordAsync(string acc, string residentID, string phone, string newPassword, object userState) {
            if ((this.resetPasswordOperationCompleted == null)) {
                this.resetPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetPasswordOperationCompleted);
            }
            this.InvokeAsync("resetPassword", new object[] {
                        acc,
                        residentID,
                        phone,
                        newPassword}, this.resetPasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports through resetPasswordCompletedHandler. While that field is null, the outcome,
        /// including any Error, is dropped.
        /// </summary>
        private void OnresetPasswordOperationCompleted(object arg) {
            if ((this.resetPasswordCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetPasswordCompletedHandler(this, new resetPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// date is a nullable DateTime paired with dateSpecified. When dateSpecified is false, the
        /// date element is left out of the request whatever date holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICRMAccountService/GetBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BillData GetBill([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string num, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified) {
            // dateSpecified is placed in the array even though it is not written as its own
            // element; the serializer reads it as the flag for date.
            object[] results = this.Invoke("GetBill", new object[] {
                        num,
                        date,
                        dateSpecified});
            // The BillData reply may be null, since the return element is nullable.
            return ((BillData)(results[0]));
        }
        
        public void GetBillAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified) {
            this.GetBillAsync(num, date, dateSpecified, null);
        }
        
        /// <summary>
        /// Passes the same three values as the blocking GetBill, so the date rule holds for both
        /// forms.
        /// </summary>
        public void GetBillAsync(string num, System.Nullable<System.DateTime> date, bool dateSpecified, object userState) {
            if ((this.GetBillOperationCompleted == null)) {
                this.GetBillOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBillOperationCompleted);
            }
            this.InvokeAsync("GetBill", new object[] {
                        num,
                        date,
                        dateSpecified}, this.GetBillOperationCompleted, userState);
        }
        
        private void OnGetBillOperationCompleted(object arg) {
            if ((this.GetBillCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBillCompletedHandler(this, new GetBillCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Tests whether url points at the local machine on a non-privileged port. It is true only
        /// for the host localhost, matched regardless of case, on port 1024 or higher.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty both return false before any parsing.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // The Uri constructor throws UriFormatException for a relative or malformed string, so
            // such a url raises an exception rather than returning false.
            System.Uri wsUri = new System.Uri(url);
            // Example: a localhost url on port 8080 gives true. The same host with no port takes
            // the scheme default of 80 and gives false. A loopback IP address gives false, because
            // the host text itself is compared.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
