/*
 * Defines the shape of a bill that XmlSerializer reads from or writes to XML, and the completion
 * types for a set of asynchronous calls in the event-based pattern. Each call has a delegate with
 * the (sender, args) shape and an args class derived from AsyncCompletedEventArgs. The args
 * constructors are internal, so only code in this assembly creates them, passing the raw results
 * array together with any error, the cancelled flag and the caller's user state. Where an args
 * class keeps the array, its result property first calls RaiseExceptionIfNecessary and then casts
 * the first element to the declared type, so a failed or cancelled call throws instead of yielding
 * a value. The GetBill args hand back a BillData.
 */
namespace AndroidElectricity.services.electricity.com.om {
    
    /// <summary>
    /// The bill that GetBill returns; the amounts are plain doubles and the dates may be nil.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/CRMService")]
    public partial class BillData {
        
        /// <summary>
        /// IsNullable=true makes XmlSerializer write a null value as an empty element marked
        /// xsi:nil instead of leaving the element out, and read such an element back as null.
        /// Callers must test HasValue before reading Value, because Value on a null entry throws
        /// InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> billDate;
        
        /// <summary>
        /// Handled the same way as billDate. Compare the two dates only after both have values: the
        /// lifted comparison operators on Nullable&lt;DateTime&gt; return false when either side is
        /// null, so billDueDate &lt; billDate is false both for a real later due date and for a
        /// missing one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> billDueDate;
        
        /// <summary>
        /// A subtraction such as billDate - previousMeterReadingDate uses the lifted operator. It
        /// yields a null TimeSpan? when either side is null rather than throwing, so the result
        /// needs its own HasValue check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> previousMeterReadingDate;
        
        /// <summary>
        /// Value-type fields without IsNullable cannot carry nil. XmlSerializer writes each of
        /// them, and when an element is absent on read the field keeps its default of 0.0, so a
        /// zero here does not by itself show that the source sent zero. Element names come from the
        /// field names as written, so renaming a field changes the XML element it maps to.
        /// </summary>
        public double currentDocAmount;
        
        /// <summary>
        /// All amounts are doubles, so sums can show binary rounding: 0.1 + 0.2 gives
        /// 0.30000000000000004. Round when formatting a total such as currentDocAmount +
        /// currentDocTax for display.
        /// </summary>
        public double currentDocTax;
        
        /// <summary>
        /// The class holds values only and does no checks. A current reading lower than the
        /// previous one, or a negative amount, is stored exactly as received.
        /// </summary>
        public double currentMeterReading;
        
        public double previousMeterReading;
        
        /// <summary>
        /// Read independently of the current document fields. Nothing in this class keeps
        /// outstandingAmount, outstandingTax and TotalOutstandingAmount consistent with one
        /// another.
        /// </summary>
        public double outstandingAmount;
        
        public double outstandingTax;
        
        /// <summary>
        /// The capital T is part of the XML element name, because XmlSerializer matches elements by
        /// the field name exactly as written and is case-sensitive. Changing the case alone breaks
        /// reading this value, which then stays at 0.0.
        /// </summary>
        public double TotalOutstandingAmount;
        
        /// <summary>
        /// For a reference type, IsNullable=true writes null as a nil element; without the flag
        /// XmlSerializer would omit the element. An empty string and null therefore stay distinct
        /// on the wire and after reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serviceProviderName;
    }
    
    /// <summary>
    /// Every delegate in this file has this shape. A handler gets the object that raised the
    /// completion as sender and reads the outcome from the args.
    /// </summary>
    public delegate void getServiceProviderIDCompletedEventHandler(object sender, getServiceProviderIDCompletedEventArgs e);
    
    public partial class getServiceProviderIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the output array exactly as passed to the constructor, without a copy. Only index
        /// 0 is read, by the result property below.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can build these args. The base stores exception,
        /// cancelled and userState, which back the Error, Cancelled and UserState properties a
        /// handler can read.
        /// </summary>
        internal getServiceProviderIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int getServiceProviderIDResult {
            get {
                // Throws TargetInvocationException wrapping Error if the call failed, or
                // InvalidOperationException if it was cancelled. The cast below therefore runs
                // only for a successful outcome.
                this.RaiseExceptionIfNecessary();
                // Unboxes the first element as int. A null element throws NullReferenceException.
                // A boxed value of any other type, even long or short, throws
                // InvalidCastException, because unboxing requires the exact type.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// This args class neither keeps the results array nor has a result property. A handler can
    /// read only Error, Cancelled and UserState from the base, and nothing calls
    /// RaiseExceptionIfNecessary, so the handler must test e.Error and e.Cancelled itself. Every
    /// args class in this file whose constructor body is empty behaves the same way.
    /// </summary>
    public delegate void getServiceProviderNameCompletedEventHandler(object sender, getServiceProviderNameCompletedEventArgs e);
    
    public partial class getServiceProviderNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getServiceProviderNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// Like getServiceProviderName, this args class exposes only the base outcome. A handler learns
    /// that the call finished and whether it failed, but receives no date through these args.
    /// </summary>
    public delegate void getBillDateCompletedEventHandler(object sender, getBillDateCompletedEventArgs e);
    
    public partial class getBillDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getBillDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getBillDueDateCompletedEventHandler(object sender, getBillDueDateCompletedEventArgs e);
    
    public partial class getBillDueDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getBillDueDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// This pair reports a single bool. Success and failure are kept apart by the exception path,
    /// not by the value.
    /// </summary>
    public delegate void checkSearchDateExistsCompletedEventHandler(object sender, checkSearchDateExistsCompletedEventArgs e);
    
    public partial class checkSearchDateExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal checkSearchDateExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Reading this without first testing e.Error still cannot mistake a failure for false,
        /// because a failed call raises instead of returning. A false here means the call succeeded
        /// and reported false.
        /// </summary>
        public bool checkSearchDateExistsResult {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool throws NullReferenceException on a null element and
                // InvalidCastException on a boxed non-bool, such as the int 0 or 1.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// A completion with no payload in these args. The amount is not carried, so code that needs it
    /// cannot get it from e.
    /// </summary>
    public delegate void getCurrentAmountCompletedEventHandler(object sender, getCurrentAmountCompletedEventArgs e);
    
    public partial class getCurrentAmountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCurrentAmountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getTotalAmountCompletedEventHandler(object sender, getTotalAmountCompletedEventArgs e);
    
    public partial class getTotalAmountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getTotalAmountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getOutstandingAmountCompletedEventHandler(object sender, getOutstandingAmountCompletedEventArgs e);
    
    public partial class getOutstandingAmountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getOutstandingAmountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// This args class returns an array, which changes the null rules compared with the int and
    /// bool properties above.
    /// </summary>
    public delegate void getConsumptionTrendCompletedEventHandler(object sender, getConsumptionTrendCompletedEventArgs e);
    
    public partial class getConsumptionTrendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getConsumptionTrendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public double[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A reference-type cast on a null element yields null rather than throwing, so
                // check the result for null before indexing it or taking Length. The property
                // returns the same array object held in results, so a change made by one handler
                // is seen by any other code reading these args.
                return ((double[])(this.results[0]));
            }
        }
    }
    
    public delegate void getBillTrendDatesCompletedEventHandler(object sender, getBillTrendDatesCompletedEventArgs e);
    
    public partial class getBillTrendDatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getBillTrendDatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Nullable at two levels: the array may be null, and each DateTime? entry may be null on
        /// its own.
        /// </summary>
        public System.Nullable<System.DateTime>[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Iterate with a HasValue test per entry. For example, an array of three entries
                // whose middle entry is null still has Length 3, and reading Value on index 1
                // throws InvalidOperationException.
                return ((System.Nullable<System.DateTime>[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Like the other args classes with an empty constructor body, this one gives handlers only
    /// Error, Cancelled and UserState.
    /// </summary>
    public delegate void getMeterReadingCompletedEventHandler(object sender, getMeterReadingCompletedEventArgs e);
    
    public partial class getMeterReadingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getMeterReadingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCurrentTaxCompletedEventHandler(object sender, getCurrentTaxCompletedEventArgs e);
    
    public partial class getCurrentTaxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCurrentTaxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getOutstandingTaxCompletedEventHandler(object sender, getOutstandingTaxCompletedEventArgs e);
    
    public partial class getOutstandingTaxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getOutstandingTaxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getPaymentsForMonthCompletedEventHandler(object sender, getPaymentsForMonthCompletedEventArgs e);
    
    public partial class getPaymentsForMonthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getPaymentsForMonthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// The verifyCredentials outcome arrives as a bool. Cancellation and failure surface as
    /// exceptions from the result property, not as false.
    /// </summary>
    public delegate void verifyCredentialsCompletedEventHandler(object sender, verifyCredentialsCompletedEventArgs e);
    
    public partial class verifyCredentialsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal verifyCredentialsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// RaiseExceptionIfNecessary runs before the unboxing, so this property never returns a
        /// value for a cancelled call.
        /// </summary>
        public bool verifyCredentialsResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// No result is kept. The only sign of failure a handler gets is e.Error.
    /// </summary>
    public delegate void sendDeviceInformationCompletedEventHandler(object sender, sendDeviceInformationCompletedEventArgs e);
    
    public partial class sendDeviceInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal sendDeviceInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void sendAndroidDeviceInformationCompletedEventHandler(object sender, sendAndroidDeviceInformationCompletedEventArgs e);
    
    public partial class sendAndroidDeviceInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal sendAndroidDeviceInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void AndroidAuthTokenCompletedEventHandler(object sender, AndroidAuthTokenCompletedEventArgs e);
    
    public partial class AndroidAuthTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AndroidAuthTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void AndroidPackageNameCompletedEventHandler(object sender, AndroidPackageNameCompletedEventArgs e);
    
    public partial class AndroidPackageNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AndroidPackageNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void AndroidSenderIDCompletedEventHandler(object sender, AndroidSenderIDCompletedEventArgs e);
    
    public partial class AndroidSenderIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AndroidSenderIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void AndroidRegistrationIDCompletedEventHandler(object sender, AndroidRegistrationIDCompletedEventArgs e);
    
    public partial class AndroidRegistrationIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AndroidRegistrationIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// This args class carries an int result.
    /// </summary>
    public delegate void submitMeterReading2CompletedEventHandler(object sender, submitMeterReading2CompletedEventArgs e);
    
    public partial class submitMeterReading2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal submitMeterReading2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int is returned as received, with no mapping of codes to meanings in these args.
        /// Callers compare it against the values they expect.
        /// </summary>
        public int submitMeterReading2Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing needs a boxed int exactly. A null first element throws
                // NullReferenceException after the error and cancellation checks have passed.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// The X and Y location arrays come back through separate args classes.
    /// </summary>
    public delegate void getXLocationDataCompletedEventHandler(object sender, getXLocationDataCompletedEventArgs e);
    
    public partial class getXLocationDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getXLocationDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Nothing here checks that this array and the one from getYLocationData have the same
        /// length. Code that pairs entry i of each must check both lengths first. For example,
        /// lengths of 5 and 4 make index 4 valid only in the first array.
        /// </summary>
        public double[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null element gives a null array. The array object is returned as stored,
                // without a copy.
                return ((double[])(this.results[0]));
            }
        }
    }
    
    public delegate void getYLocationDataCompletedEventHandler(object sender, getYLocationDataCompletedEventArgs e);
    
    public partial class getYLocationDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getYLocationDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Same rules as the X location result: the array may be null, it is not copied, and it is
        /// not length-checked against any other array.
        /// </summary>
        public double[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double[])(this.results[0]));
            }
        }
    }
    
    public delegate void getLocationEnglishNameCompletedEventHandler(object sender, getLocationEnglishNameCompletedEventArgs e);
    
    public partial class getLocationEnglishNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getLocationEnglishNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns a string[] whose entries may each be null as well as the array itself. Test
        /// entries before calling string methods on them.
        /// </summary>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A cast to string[] on an element of another array type, such as object[], throws
                // InvalidCastException even if every entry is a string.
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public delegate void getLocationPhoneNumberCompletedEventHandler(object sender, getLocationPhoneNumberCompletedEventArgs e);
    
    public partial class getLocationPhoneNumberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getLocationPhoneNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returned as stored, without a copy or a length check against the English-name array, so
        /// code that pairs names with numbers by index must check both lengths.
        /// </summary>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Gives handlers only the base outcome, like every args class here with an empty constructor
    /// body.
    /// </summary>
    public delegate void getAccountNumsCompletedEventHandler(object sender, getAccountNumsCompletedEventArgs e);
    
    public partial class getAccountNumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAccountNumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getPushNotificationSendTimeCompletedEventHandler(object sender, getPushNotificationSendTimeCompletedEventArgs e);
    
    public partial class getPushNotificationSendTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getPushNotificationSendTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void sendInfoToDBCompletedEventHandler(object sender, sendInfoToDBCompletedEventArgs e);
    
    public partial class sendInfoToDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal sendInfoToDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getDeviceTokenCompletedEventHandler(object sender, getDeviceTokenCompletedEventArgs e);
    
    public partial class getDeviceTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getDeviceTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getMessagetoPushCompletedEventHandler(object sender, getMessagetoPushCompletedEventArgs e);
    
    public partial class getMessagetoPushCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getMessagetoPushCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void upDateAccountCheckDBCompletedEventHandler(object sender, upDateAccountCheckDBCompletedEventArgs e);
    
    public partial class upDateAccountCheckDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal upDateAccountCheckDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void accountExistsinDBCompletedEventHandler(object sender, accountExistsinDBCompletedEventArgs e);
    
    public partial class accountExistsinDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal accountExistsinDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getRegisteredPhoneCompletedEventHandler(object sender, getRegisteredPhoneCompletedEventArgs e);
    
    public partial class getRegisteredPhoneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getRegisteredPhoneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getPasswordCompletedEventHandler(object sender, getPasswordCompletedEventArgs e);
    
    public partial class getPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// The first-login outcome is a bool reported through the same exception-first property shape
    /// as verifyCredentials.
    /// </summary>
    public delegate void FirstLoginCompletedEventHandler(object sender, FirstLoginCompletedEventArgs e);
    
    public partial class FirstLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FirstLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool FirstLoginResult {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes after RaiseExceptionIfNecessary. A null first element throws
                // NullReferenceException rather than reading as false.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public delegate void checkUserExistsCompletedEventHandler(object sender, checkUserExistsCompletedEventArgs e);
    
    public partial class checkUserExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal checkUserExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// A false here means the call completed and reported false. Errors and cancellation throw
        /// before this value is produced.
        /// </summary>
        public bool checkUserExistsResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public delegate void update_PWB_1ST_RequestCompletedEventHandler(object sender, update_PWB_1ST_RequestCompletedEventArgs e);
    
    public partial class update_PWB_1ST_RequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal update_PWB_1ST_RequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// This and the following four args classes each return an int through the same pattern.
    /// </summary>
    public delegate void generateMobilePasswordCompletedEventHandler(object sender, generateMobilePasswordCompletedEventArgs e);
    
    public partial class generateMobilePasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal generateMobilePasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int is passed through unchanged, and the property gives no meaning to any value. A
        /// value of 0 and a value of 1 are both just successful results as far as this code goes.
        /// </summary>
        public int generateMobilePasswordResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public delegate void sendKeyInSMSCompletedEventHandler(object sender, sendKeyInSMSCompletedEventArgs e);
    
    public partial class sendKeyInSMSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sendKeyInSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws before returning if the call failed or was cancelled, so any int that comes back
        /// is from a completed call.
        /// </summary>
        public int sendKeyInSMSResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public delegate void updateUserDBFieldsCompletedEventHandler(object sender, updateUserDBFieldsCompletedEventArgs e);
    
    public partial class updateUserDBFieldsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal updateUserDBFieldsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Same int unboxing rules: a null first element or a boxed non-int throws after the error
        /// and cancellation checks.
        /// </summary>
        public int updateUserDBFieldsResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public delegate void getKeyCompletedEventHandler(object sender, getKeyCompletedEventArgs e);
    
    public partial class getKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The string cast lets a null first element through as null without an exception. Only a
        /// non-string element throws InvalidCastException.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void verifyCredentialsforPasswordResetCompletedEventHandler(object sender, verifyCredentialsforPasswordResetCompletedEventArgs e);
    
    public partial class verifyCredentialsforPasswordResetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal verifyCredentialsforPasswordResetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int comes back unmapped. Compare it with the values the caller expects, and reach it
        /// only after any exception from the property has been handled.
        /// </summary>
        public int verifyCredentialsforPasswordResetResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public delegate void resetPasswordCompletedEventHandler(object sender, resetPasswordCompletedEventArgs e);
    
    public partial class resetPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal resetPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Reached only on success, because RaiseExceptionIfNecessary runs first. Wrap the read in
        /// a try block or test e.Error beforehand to avoid an exception in the handler.
        /// </summary>
        public int resetPasswordResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// This pair delivers a whole BillData object instead of a single value.
    /// </summary>
    public delegate void GetBillCompletedEventHandler(object sender, GetBillCompletedEventArgs e);
    
    public partial class GetBillCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBillCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the BillData instance stored in results, not a copy. A handler that changes its
        /// fields changes them for any other code holding these args.
        /// </summary>
        public BillData Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null first element yields null rather than throwing, so check for null before
                // reading the fields. An element of any type other than BillData throws
                // InvalidCastException.
                return ((BillData)(this.results[0]));
            }
        }
    }
}
