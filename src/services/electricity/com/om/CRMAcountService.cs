/*
 * Declares a SOAP-over-HTTP client class that inherits its request handling from
 * SoapHttpClientProtocol and exposes twenty-four public events named for operations such as device
 * registration, push notifications, meter readings, location lookups, accounts and passwords.
 * Because these are C# field-like events, outside code can only add or remove handlers, and only
 * this class can raise them. An event with no handler attached holds null.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace AndroidElectricity.services.electricity.com.om {
    public partial class CRMAcountService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Each event has its own handler delegate type, so a handler method must match that type's
        /// signature to subscribe.
        /// </summary>
        public event sendAndroidDeviceInformationCompletedEventHandler sendAndroidDeviceInformationCompleted;

        public event AndroidAuthTokenCompletedEventHandler AndroidAuthTokenCompleted;

        public event AndroidPackageNameCompletedEventHandler AndroidPackageNameCompleted;

        public event AndroidSenderIDCompletedEventHandler AndroidSenderIDCompleted;

        public event AndroidRegistrationIDCompletedEventHandler AndroidRegistrationIDCompleted;

        public event submitMeterReading2CompletedEventHandler submitMeterReading2Completed;

        public event getXLocationDataCompletedEventHandler getXLocationDataCompleted;

        public event getYLocationDataCompletedEventHandler getYLocationDataCompleted;

        public event getLocationEnglishNameCompletedEventHandler getLocationEnglishNameCompleted;

        public event getLocationPhoneNumberCompletedEventHandler getLocationPhoneNumberCompleted;

        public event getAccountNumsCompletedEventHandler getAccountNumsCompleted;

        /// <summary>
        /// Several handlers may subscribe to one event; raising it calls each of them in the order
        /// they were added.
        /// </summary>
        public event getPushNotificationSendTimeCompletedEventHandler getPushNotificationSendTimeCompleted;

        public event sendInfoToDBCompletedEventHandler sendInfoToDBCompleted;

        public event getDeviceTokenCompletedEventHandler getDeviceTokenCompleted;

        public event getMessagetoPushCompletedEventHandler getMessagetoPushCompleted;

        public event upDateAccountCheckDBCompletedEventHandler upDateAccountCheckDBCompleted;

        public event accountExistsinDBCompletedEventHandler accountExistsinDBCompleted;

        public event getRegisteredPhoneCompletedEventHandler getRegisteredPhoneCompleted;

        public event getPasswordCompletedEventHandler getPasswordCompleted;

        public event FirstLoginCompletedEventHandler FirstLoginCompleted;

        public event checkUserExistsCompletedEventHandler checkUserExistsCompleted;

        public event update_PWB_1ST_RequestCompletedEventHandler update_PWB_1ST_RequestCompleted;

        public event generateMobilePasswordCompletedEventHandler generateMobilePasswordCompleted;

        /// <summary>
        /// A handler subscribed twice runs twice, and removing it once leaves one subscription in
        /// place.
        /// </summary>
        public event sendKeyInSMSCompletedEventHandler sendKeyInSMSCompleted;
    }
}
