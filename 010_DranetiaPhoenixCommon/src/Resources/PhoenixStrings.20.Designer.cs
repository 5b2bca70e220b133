namespace Dranetia.Phoenix.Common.Resources {
    using System;
    
    
    public partial class PhoenixStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmark: {%ruleParameters.bookmarkName%} was removed from {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemBookmarkRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemBookmarkRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event received from {%deviceName%} with the type of {%ruleParameters.eventType%}. Additional information: {%ruleParameters.additionalInformation%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemClientPush {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemClientPush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ack: Event received from {%deviceName%} with the type of {%ruleParameters.eventType%}. Additional information: {%ruleParameters.additionalInformation%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemClientPushAck {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemClientPushAck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip was added for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemClipAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemClipAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip {{%ruleParameters.clipName%}} for {%deviceName%} failed to add.
        /// </summary>
        public static string SituationTypeDescriptionSystemClipFailed {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemClipFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source {%ruleParameters.dataSourceName%} for {%deviceName%} has gone offline.
        /// </summary>
        public static string SituationTypeDescriptionSystemDataSourceOffline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemDataSourceOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source {%ruleParameters.dataSourceName%} for {%deviceName%} has gone online.
        /// </summary>
        public static string SituationTypeDescriptionSystemDataSourceOnline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemDataSourceOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%deviceName%} went offline.
        /// </summary>
        public static string SituationTypeDescriptionSystemDeviceOffline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemDeviceOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%deviceName%} went online.
        /// </summary>
        public static string SituationTypeDescriptionSystemDeviceOnline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemDeviceOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%deviceName%} is initialized.
        /// </summary>
        public static string SituationTypeDescriptionSystemDeviceStatusInitialized {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemDeviceStatusInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%deviceName%} is unauthenticated.
        /// </summary>
        public static string SituationTypeDescriptionSystemDeviceStatusUnauthenticated {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemDeviceStatusUnauthenticated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is deleted.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportDeleted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is downloaded.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportDownloaded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} has failed.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is modified.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is restored.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportRestored {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is started.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportStarted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is successful.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportSuccess {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {%ruleParameters.export%} for {%deviceName%} is trashed.
        /// </summary>
        public static string SituationTypeDescriptionSystemExportTrashed {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemExportTrashed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failover completed for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemFailoverCompleted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemFailoverCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failover started for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemFailoverStarted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemFailoverStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault in {%ruleParameters.faultType%} occurred.  Service has restarted and recovered.
        /// </summary>
        public static string SituationTypeDescriptionSystemFault {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap filling failed for camera {%deviceName%}, at {%ruleParameters.clipTime%}, for clip duration {%ruleParameters.clipDuration%}. 
        ///Clip Token: {%ruleParameters.clipToken%}, 
        ///Client TrackerId: {%ruleParameters.clientTrackerId%}, 
        ///Camera TrackerId: {%ruleParameters.cameraTrackerId%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemGapFillerFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemGapFillerFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap filling succeeded for camera {%deviceName%}, at {%ruleParameters.clipTime%}, for clip duration {%ruleParameters.clipDuration%}. 
        ///Clip Token: {%ruleParameters.clipToken%}, 
        ///Client TrackerId: {%ruleParameters.clientTrackerId%}, 
        ///Camera TrackerId: {%ruleParameters.cameraTrackerId%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemGapFillerSuccess {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemGapFillerSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%deviceName%} cluster went offline.
        /// </summary>
        public static string SituationTypeDescriptionSystemMemberOffline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemMemberOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%deviceName%} cluster went online.
        /// </summary>
        public static string SituationTypeDescriptionSystemMemberOnline {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemMemberOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitorwall {%ruleParameters.monitorWallName%} was recently used or modified on {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemMonitorwallSelectionsModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemMonitorwallSelectionsModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ lock was set up for PTZ token {%ruleParameters.token%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemPtzLock {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemPtzLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ pattern {%ruleParameters.token%} on {%deviceName%} has been triggered.
        /// </summary>
        public static string SituationTypeDescriptionSystemPtzPatternTriggered {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemPtzPatternTriggered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ preset {%ruleParameters.presetName%} on {%deviceName%} has been triggered.
        /// </summary>
        public static string SituationTypeDescriptionSystemPtzPresetTriggered {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemPtzPresetTriggered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ lock was removed for PTZ token {%ruleParameters.token%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemPtzUnlock {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemPtzUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording has been added for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemRecordingAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRecordingAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording for {%deviceName%} failed to record due to bandwidth situation.
        /// </summary>
        public static string SituationTypeDescriptionSystemRecordingFailureBandwidth {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRecordingFailureBandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording has been removed for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemRecordingRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRecordingRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay {%ruleParameters.relayName%} for {%deviceName%} is active.
        /// </summary>
        public static string SituationTypeDescriptionSystemRelayActive {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRelayActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay {%ruleParameters.relayName%} for {%deviceName%} is inactive.
        /// </summary>
        public static string SituationTypeDescriptionSystemRelayInactive {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRelayInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System is experiencing a high rate of authentication failures.
        /// </summary>
        public static string SituationTypeDescriptionSystemRepeatedAuthenticationFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRepeatedAuthenticationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retention duration for {%deviceName%} dropped below {%ruleParameters.retentionDuration%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemRetentionLow {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemRetentionLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule {%ruleParameters.scheduleName%} was recently modified on {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemScheduleModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemScheduleModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Script {%ruleParameters.scriptName%} failed with output {%ruleParameters.output%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemScriptFailure {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemScriptFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Script {%ruleParameters.scriptName%} was started.
        /// </summary>
        public static string SituationTypeDescriptionSystemScriptStarted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemScriptStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Script {%ruleParameters.scriptName%} succeeded with output {%ruleParameters.output%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemScriptSuccess {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemScriptSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream lost from {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemStreamLoss {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemStreamLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream restored on {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemStreamRestored {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemStreamRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream denied on {%deviceName%} by {%ruleParameters.clientIp%} and mapped to remote peer {%ruleParameters.remotePeer%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemStreamViewDenied {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemStreamViewDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream started on {%deviceName%} from remote peer {%ruleParameters.remotePeer%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemStreamViewStarted {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemStreamViewStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream stopped on {%deviceName%} from remote peer {%ruleParameters.remotePeer%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemStreamViewStopped {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemStreamViewStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream timed out on {%deviceName%} from remote peer {%ruleParameters.remotePeer%} while in connection stage {%ruleParameters.connectionStage%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemStreamViewTimeout {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemStreamViewTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag {%ruleParameters.tagName%} has been added for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemTagAdded {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemTagAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag {%ruleParameters.tagName%} has been linked to bookmark {%ruleParameters.bookmarkName%} on {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemTagLinked {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemTagLinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag {%ruleParameters.tagName%} has been modified for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemTagModified {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemTagModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag {%ruleParameters.tagName%} has been removed for {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemTagRemoved {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemTagRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag {%ruleParameters.tagName%} has been unlinked to bookmark {%ruleParameters.bookmarkName%} on {%deviceName%}.
        /// </summary>
        public static string SituationTypeDescriptionSystemTagUnlinked {
            get {
                return ResourceManager.GetString("SituationTypeDescriptionSystemTagUnlinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ---
        ///
        ///##### Dranetia Client for Phoenix&amp;trade;.
        ///
        ///For support, see the support site or send a support request to:
        ///
        ///- {0}
        ///
        ///To subscribe or unsubscribe to receive notifications for this VMS:
        ///
        ///- {1}
        ///---.
        /// </summary>
        public static string SituationWindowsLoggingNotificationLabel {
            get {
                return ResourceManager.GetString("SituationWindowsLoggingNotificationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message is too long. Please reduce the message to 140 characters or less..
        /// </summary>
        public static string SmsMessageCharLimitWarning {
            get {
                return ResourceManager.GetString("SmsMessageCharLimitWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS messaging.
        /// </summary>
        public static string SmsMessagingTitle {
            get {
                return ResourceManager.GetString("SmsMessagingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When this setting is configured and enabled, you can use SMS messaging to receive automated text messages of certain system notifications sent to a designated phone number.
        ///
        ///If you do not have a Twilio account, you must first create one by clicking on the link below. Once the account is created, you can set up a corresponding SMS configuration that is associated to the account. This SMS configuration can be subscribed to notifications.
        ///
        ///Verify to make sure messages that are sent from Twilio can be received on your phone. If Twilio is not responding, check to make sure that your account is active..
        /// </summary>
        public static string SmsNotificationInfoTooltip {
            get {
                return ResourceManager.GetString("SmsNotificationInfoTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard.
        /// </summary>
        public static string SmsSaveSettingsDialogBoxDiscardButtonLabel {
            get {
                return ResourceManager.GetString("SmsSaveSettingsDialogBoxDiscardButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsaved Changes.
        /// </summary>
        public static string SmsSaveSettingsDialogBoxHeaderLabel {
            get {
                return ResourceManager.GetString("SmsSaveSettingsDialogBoxHeaderLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to this window. If you would like to keep your changes, please click on Go Back.
        ///
        /// If you wish to discard your changes and go back to the Home tab, please click on Discard..
        /// </summary>
        public static string SmsSaveSettingsDialogBoxMessageText {
            get {
                return ResourceManager.GetString("SmsSaveSettingsDialogBoxMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test SMS.
        /// </summary>
        public static string SmsTestBtnLabel {
            get {
                return ResourceManager.GetString("SmsTestBtnLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS verification.
        /// </summary>
        public static string SmsTestWindowHeadingLabel {
            get {
                return ResourceManager.GetString("SmsTestWindowHeadingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about Twilio.
        /// </summary>
        public static string SmsTwilioHyperLink {
            get {
                return ResourceManager.GetString("SmsTwilioHyperLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS verification.
        /// </summary>
        public static string SmsVerificationDialogHeader {
            get {
                return ResourceManager.GetString("SmsVerificationDialogHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To use SMS messaging, you have to establish an account first.   2. To confirm account, a message will be sent to the phone number you specified. To proceed, please enter the verification code that you received.    If you do not receive the message, please check your spam or block list..
        /// </summary>
        public static string SmsViaTwilioActInfo {
            get {
                return ResourceManager.GetString("SmsViaTwilioActInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upon account establishment, Twilio will provide additional account verification steps to fully activate your account such as download charges or payment. Please refer to their website for further information..
        /// </summary>
        public static string SmsViaTwilioActPayInfo {
            get {
                return ResourceManager.GetString("SmsViaTwilioActPayInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When using SMS messaging, you must establish an account with Twilio that will be associated with your Dranetia Client application.   2. Account establishment via Twilio provided an Account SID and an Auth Token..
        /// </summary>
        public static string SmsViaTwilioActSetUpInfo {
            get {
                return ResourceManager.GetString("SmsViaTwilioActSetUpInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default port number for SMTP servers.
        /// </summary>
        public static string SmtpDefaultPortHint {
            get {
                return ResourceManager.GetString("SmtpDefaultPortHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The fully qualified domain name, or IP address of the SMTP server.
        /// </summary>
        public static string SmtpHostHint {
            get {
                return ResourceManager.GetString("SmtpHostHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP host:.
        /// </summary>
        public static string SmtpHostLabel {
            get {
                return ResourceManager.GetString("SmtpHostLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP port:.
        /// </summary>
        public static string SmtpPortLabel {
            get {
                return ResourceManager.GetString("SmtpPortLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure outgoing mail server:.
        /// </summary>
        public static string SmtpServerTitle {
            get {
                return ResourceManager.GetString("SmtpServerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show password.
        /// </summary>
        public static string SmtpShowPassword {
            get {
                return ResourceManager.GetString("SmtpShowPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer live image to clipboard.
        /// </summary>
        public static string SnapshotButtonTooltip {
            get {
                return ResourceManager.GetString("SnapshotButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Successfully.
        /// </summary>
        public static string SnapshotSavedLabel {
            get {
                return ResourceManager.GetString("SnapshotSavedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SN:.
        /// </summary>
        public static string SNLabel {
            get {
                return ResourceManager.GetString("SNLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24 hours.
        /// </summary>
        public static string SnoozeLicenseExpirationWarnings24Hours {
            get {
                return ResourceManager.GetString("SnoozeLicenseExpirationWarnings24Hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 days.
        /// </summary>
        public static string SnoozeLicenseExpirationWarnings7Days {
            get {
                return ResourceManager.GetString("SnoozeLicenseExpirationWarnings7Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Until next session.
        /// </summary>
        public static string SnoozeLicenseExpirationWarnings7DaysMsa {
            get {
                return ResourceManager.GetString("SnoozeLicenseExpirationWarnings7DaysMsa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snooze for:.
        /// </summary>
        public static string SnoozeOptionsLabel {
            get {
                return ResourceManager.GetString("SnoozeOptionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software upgrade license status:.
        /// </summary>
        public static string SoftwareUpgradeLicenseLabel {
            get {
                return ResourceManager.GetString("SoftwareUpgradeLicenseLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client software version.
        /// </summary>
        public static string SoftwareVersionLabel {
            get {
                return ResourceManager.GetString("SoftwareVersionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort ascending.
        /// </summary>
        public static string SortAscendingText {
            get {
                return ResourceManager.GetString("SortAscendingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort by Needs Attention.
        /// </summary>
        public static string SortByNeedsAttentionText {
            get {
                return ResourceManager.GetString("SortByNeedsAttentionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort by Severity.
        /// </summary>
        public static string SortBySeverityText {
            get {
                return ResourceManager.GetString("SortBySeverityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort by Time.
        /// </summary>
        public static string SortByTimeText {
            get {
                return ResourceManager.GetString("SortByTimeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort by Unknown.
        /// </summary>
        public static string SortByUnknownText {
            get {
                return ResourceManager.GetString("SortByUnknownText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort descending.
        /// </summary>
        public static string SortDescendingText {
            get {
                return ResourceManager.GetString("SortDescendingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allowed resources:.
        /// </summary>
        public static string SourceAllowedResourcesLabel {
            get {
                return ResourceManager.GetString("SourceAllowedResourcesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Connection Error.
        /// </summary>
        public static string SourceConnectionError {
            get {
                return ResourceManager.GetString("SourceConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Degraded Error.
        /// </summary>
        public static string SourceDegradedError {
            get {
                return ResourceManager.GetString("SourceDegradedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device relationship ID:.
        /// </summary>
        public static string SourceDeviceIdLabel {
            get {
                return ResourceManager.GetString("SourceDeviceIdLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click action:.
        /// </summary>
        public static string SourceDoubleClickActionLabel {
            get {
                return ResourceManager.GetString("SourceDoubleClickActionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluded resources:.
        /// </summary>
        public static string SourceExcludedResourcesLabel {
            get {
                return ResourceManager.GetString("SourceExcludedResourcesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string SourceListColumnName {
            get {
                return ResourceManager.GetString("SourceListColumnName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #.
        /// </summary>
        public static string SourceListColumnNumber {
            get {
                return ResourceManager.GetString("SourceListColumnNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site.
        /// </summary>
        public static string SourceListColumnSite {
            get {
                return ResourceManager.GetString("SourceListColumnSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No cameras to display. Please check the connection to the surveillance system..
        /// </summary>
        public static string SourceListConnectionLessText {
            get {
                return ResourceManager.GetString("SourceListConnectionLessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait while we prepare the list of resources for this workspace....
        /// </summary>
        public static string SourceListDefaultLoadingMessage {
            get {
                return ResourceManager.GetString("SourceListDefaultLoadingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Sources....
        /// </summary>
        public static string SourceListLoadingMessage {
            get {
                return ResourceManager.GetString("SourceListLoadingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No cameras to display. Please check the connection to the surveillance sites from the Resources tree..
        /// </summary>
        public static string SourceListMultiSiteConnectionLessText {
            get {
                return ResourceManager.GetString("SourceListMultiSiteConnectionLessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected: {0}.
        /// </summary>
        public static string SourceListSelectionInfo {
            get {
                return ResourceManager.GetString("SourceListSelectionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The host system is not responding, please check the host address or port.  If these parameters are correct, please contact your administrator..
        /// </summary>
        public static string SourceListTimeoutText {
            get {
                return ResourceManager.GetString("SourceListTimeoutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        public static string SourceListTimeoutTitle {
            get {
                return ResourceManager.GetString("SourceListTimeoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        public static string SourceNameLabel {
            get {
                return ResourceManager.GetString("SourceNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string SourceNumberLabel {
            get {
                return ResourceManager.GetString("SourceNumberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource is currently offline, please check the device is connected..
        /// </summary>
        public static string SourceOfflineErrorMessage {
            get {
                return ResourceManager.GetString("SourceOfflineErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string Sources {
            get {
                return ResourceManager.GetString("Sources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string SourcesHeader {
            get {
                return ResourceManager.GetString("SourcesHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This media is currently unavailable. Resource no longer exists or session has expired, please refresh the resource list..
        /// </summary>
        public static string SourceUnavailableErrorMessage {
            get {
                return ResourceManager.GetString("SourceUnavailableErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This media is currently unavailable,  Resource session has expired, please refresh the resource list..
        /// </summary>
        public static string SourceUnavailableWarningMessage {
            get {
                return ResourceManager.GetString("SourceUnavailableWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To use your SpaceMouse Wireless Pan and Zoom, you must have 3Dconnexion SpaceMouse Wireless drivers V5.0.17 or newer..
        /// </summary>
        public static string SpaceMouseSoftwareErrorText {
            get {
                return ResourceManager.GetString("SpaceMouseSoftwareErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your SpaceMouse Pan and Zoom has been disabled because some of your software is out of date..
        /// </summary>
        public static string SpaceMouseSoftwareWarningText {
            get {
                return ResourceManager.GetString("SpaceMouseSoftwareWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out of Date Software Detected.
        /// </summary>
        public static string SpaceMouseSoftwareWarningTitle {
            get {
                return ResourceManager.GetString("SpaceMouseSoftwareWarningTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by Camera number (Use “-“ to filter range search. For example: 1-10 to query camera 1 to camera 10).
        /// </summary>
        public static string SpecialCameraNumberFilterTextTooltip {
            get {
                return ResourceManager.GetString("SpecialCameraNumberFilterTextTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify file path:.
        /// </summary>
        public static string SpecifyFilePathLabel {
            get {
                return ResourceManager.GetString("SpecifyFilePathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Path:.
        /// </summary>
        public static string SpecifyNetworkPathLabel {
            get {
                return ResourceManager.GetString("SpecifyNetworkPathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SSL over TLS.
        /// </summary>
        public static string SSLorTLSLabelText {
            get {
                return ResourceManager.GetString("SSLorTLSLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SSL / TLS.
        /// </summary>
        public static string SslTlsSectionHeader {
            get {
                return ResourceManager.GetString("SslTlsSectionHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve SSO configuration. Invalid configuration is active..
        /// </summary>
        public static string SSONotAvailableWarning {
            get {
                return ResourceManager.GetString("SSONotAvailableWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SSO Server host name exceeds the maximum allowed length.
        /// </summary>
        public static string SsoServerHostnameTooLongErrorMessage {
            get {
                return ResourceManager.GetString("SsoServerHostnameTooLongErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard Chime.
        /// </summary>
        public static string StandardChimeLabel {
            get {
                return ResourceManager.GetString("StandardChimeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left media control navigation panel to resume normal mouse behavior..
        /// </summary>
        public static string StartDescription {
            get {
                return ResourceManager.GetString("StartDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Export....
        /// </summary>
        public static string StartExportDialogTitle {
            get {
                return ResourceManager.GetString("StartExportDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Full-Framerate Recording.
        /// </summary>
        public static string StartFullFrameRateLabel {
            get {
                return ResourceManager.GetString("StartFullFrameRateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string StartLabel {
            get {
                return ResourceManager.GetString("StartLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start:.
        /// </summary>
        public static string StartOnLabel {
            get {
                return ResourceManager.GetString("StartOnLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start recording camera.
        /// </summary>
        public static string StartRecordingLabel {
            get {
                return ResourceManager.GetString("StartRecordingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starts on:.
        /// </summary>
        public static string StartsOnLabel {
            get {
                return ResourceManager.GetString("StartsOnLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status:.
        /// </summary>
        public static string StatusLabel {
            get {
                return ResourceManager.GetString("StatusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status:.
        /// </summary>
        public static string StatusTitleLabel {
            get {
                return ResourceManager.GetString("StatusTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 1: Export Selection.
        /// </summary>
        public static string Step1Label {
            get {
                return ResourceManager.GetString("Step1Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 2: Export Storage &amp; Format.
        /// </summary>
        public static string Step2Label {
            get {
                return ResourceManager.GetString("Step2Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 3: Export Media Streams.
        /// </summary>
        public static string Step3Label {
            get {
                return ResourceManager.GetString("Step3Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step 4: Export Results...
        /// </summary>
        public static string Step4Label {
            get {
                return ResourceManager.GetString("Step4Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step Back 15 Sec.
        /// </summary>
        public static string StepBackwardButtonTooltip {
            get {
                return ResourceManager.GetString("StepBackwardButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step forward one frame (Right Arrow).
        /// </summary>
        public static string StepForwardTooltip {
            get {
                return ResourceManager.GetString("StepForwardTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Custom Sound.
        /// </summary>
        public static string StopCustomSoundButton {
            get {
                return ResourceManager.GetString("StopCustomSoundButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Full-Framerate Recording.
        /// </summary>
        public static string StopFullFramerateRecordingLabel {
            get {
                return ResourceManager.GetString("StopFullFramerateRecordingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop recording camera.
        /// </summary>
        public static string StopRecordingLabel {
            get {
                return ResourceManager.GetString("StopRecordingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Wiper and Washer.
        /// </summary>
        public static string StopWasherText {
            get {
                return ResourceManager.GetString("StopWasherText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Washing Procedure.
        /// </summary>
        public static string StopWashingProcedureText {
            get {
                return ResourceManager.GetString("StopWashingProcedureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage.
        /// </summary>
        public static string Storage {
            get {
                return ResourceManager.GetString("Storage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Storage (Blank for all).
        /// </summary>
        public static string StorageFilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("StorageFilterTextBoxTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage location:.
        /// </summary>
        public static string StorageLocationLabel {
            get {
                return ResourceManager.GetString("StorageLocationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store Export in folder:.
        /// </summary>
        public static string StoreExportInLabel {
            get {
                return ResourceManager.GetString("StoreExportInLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decoder initialization failure.
        /// </summary>
        public static string StreamErrorInitializationFailure {
            get {
                return ResourceManager.GetString("StreamErrorInitializationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to insufficient private memory. Check if a single application has too many resource windows..
        /// </summary>
        public static string StreamErrorInsufficientMemory {
            get {
                return ResourceManager.GetString("StreamErrorInsufficientMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource has no endpoint connection. Please check the connection..
        /// </summary>
        public static string StreamErrorNoEndPoint {
            get {
                return ResourceManager.GetString("StreamErrorNoEndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot show any more detail about the error..
        /// </summary>
        public static string StreamErrorNoMoreDetailTooltip {
            get {
                return ResourceManager.GetString("StreamErrorNoMoreDetailTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream &amp;Player.
        /// </summary>
        public static string StreamExportWithPlayerButtonContent {
            get {
                return ResourceManager.GetString("StreamExportWithPlayerButtonContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing to stream.
        /// </summary>
        public static string StreamingDisabledWhilePreparingToolTip {
            get {
                return ResourceManager.GetString("StreamingDisabledWhilePreparingToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Stream String.
        /// </summary>
        public static string StreamingFilter {
            get {
                return ResourceManager.GetString("StreamingFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream filter string:.
        /// </summary>
        public static string StreamingFilterLabel {
            get {
                return ResourceManager.GetString("StreamingFilterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by Stream string (Blank for all).
        /// </summary>
        public static string StreamingFilterTooltip {
            get {
                return ResourceManager.GetString("StreamingFilterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support audio streaming.
        /// </summary>
        public static string StreamingLabel {
            get {
                return ResourceManager.GetString("StreamingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to server not authorized to perform the request. Please check credentials..
        /// </summary>
        public static string StreamingServerError {
            get {
                return ResourceManager.GetString("StreamingServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network interfaces used for streaming.
        /// </summary>
        public static string StreamInterfacesGroupLabel {
            get {
                return ResourceManager.GetString("StreamInterfacesGroupLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream to record:.
        /// </summary>
        public static string StreamtoRecordLabel {
            get {
                return ResourceManager.GetString("StreamtoRecordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully installed certificate for SSO ADFS Server.
        /// </summary>
        public static string SuccessCertInstallMessage {
            get {
                return ResourceManager.GetString("SuccessCertInstallMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully installed certificate.
        /// </summary>
        public static string SuccessDefaultCertInstallMessage {
            get {
                return ResourceManager.GetString("SuccessDefaultCertInstallMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The LDAP Connection was successful..
        /// </summary>
        public static string SuccessfullLdapTestConnection {
            get {
                return ResourceManager.GetString("SuccessfullLdapTestConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully connected to Milestone Federated Hierachy site..
        /// </summary>
        public static string SuccessfullMemberSystemConnection {
            get {
                return ResourceManager.GetString("SuccessfullMemberSystemConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Added.
        /// </summary>
        public static string SuccessMessage {
            get {
                return ResourceManager.GetString("SuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ({1},{0}) may be used to reference resource information.  Please click &quot;Create&quot; to name and save the associated rule..
        /// </summary>
        public static string SummaryDetail1Text {
            get {
                return ResourceManager.GetString("SummaryDetail1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1},{0} will right justify the control: negative value or the default zero will left justify the control and cause the {1},{0} value to be ignored..
        /// </summary>
        public static string SummaryDetail2Text {
            get {
                return ResourceManager.GetString("SummaryDetail2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission required to manage other users&apos; workspaces:.
        /// </summary>
        public static string SummaryHeaderText {
            get {
                return ResourceManager.GetString("SummaryHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage other users&apos; workspaces.
        /// </summary>
        public static string Super_Managedworkspaces {
            get {
                return ResourceManager.GetString("Super_Managedworkspaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Superuser feature rights for:.
        /// </summary>
        public static string Super_Manageworkspaces {
            get {
                return ResourceManager.GetString("Super_Manageworkspaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-View.
        /// </summary>
        public static string Super_Multiview {
            get {
                return ResourceManager.GetString("Super_Multiview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My reports.
        /// </summary>
        public static string Super_Myreports {
            get {
                return ResourceManager.GetString("Super_Myreports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ presets.
        /// </summary>
        public static string Super_Ptzpresets {
            get {
                return ResourceManager.GetString("Super_Ptzpresets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tours.
        /// </summary>
        public static string Super_Tours {
            get {
                return ResourceManager.GetString("Super_Tours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View user events.
        /// </summary>
        public static string Super_Viewusrevents {
            get {
                return ResourceManager.GetString("Super_Viewusrevents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View other users&apos; workspaces.
        /// </summary>
        public static string Super_Viewworkspaces {
            get {
                return ResourceManager.GetString("Super_Viewworkspaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspaces.
        /// </summary>
        public static string Super_Workspaces {
            get {
                return ResourceManager.GetString("Super_Workspaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by Superuser name.
        /// </summary>
        public static string SuperuserDnToolTip {
            get {
                return ResourceManager.GetString("SuperuserDnToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supervision and Reports.
        /// </summary>
        public static string SupervisionAndReports {
            get {
                return ResourceManager.GetString("SupervisionAndReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///    To enable the capability, Client Interface Modules need to be installed based on the number of concurrent users and days of backfill..
        /// </summary>
        public static string SupLicenseBackfillInformation {
            get {
                return ResourceManager.GetString("SupLicenseBackfillInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Manager is a tool that enables clients to automatically detect, download, and install licenses over the Internet..
        /// </summary>
        public static string SupLicenseDescription {
            get {
                return ResourceManager.GetString("SupLicenseDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Velocity 4.5 supports capability to enable Holding Period to manage Incident Video Records..
        /// </summary>
        public static string SupLicenseHoldingPeriodInformation {
            get {
                return ResourceManager.GetString("SupLicenseHoldingPeriodInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Manager v4.5 is Required to Use the System Management Pack..
        /// </summary>
        public static string SupLicenseInformation {
            get {
                return ResourceManager.GetString("SupLicenseInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Management Pack License Status:.
        /// </summary>
        public static string SupLicenseLabel {
            get {
                return ResourceManager.GetString("SupLicenseLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarms.
        /// </summary>
        public static string Surveil_Alarms {
            get {
                return ResourceManager.GetString("Surveil_Alarms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relays.
        /// </summary>
        public static string Surveil_Relays {
            get {
                return ResourceManager.GetString("Surveil_Relays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Media Streaming (Send Video).
        /// </summary>
        public static string Surveil_Sendvideo {
            get {
                return ResourceManager.GetString("Surveil_Sendvideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Media controls.
        /// </summary>
        public static string Surveil_Video {
            get {
                return ResourceManager.GetString("Surveil_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarms.
        /// </summary>
        public static string Surveil_Video_Alarms {
            get {
                return ResourceManager.GetString("Surveil_Video_Alarms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream details.
        /// </summary>
        public static string Surveil_Video_Details {
            get {
                return ResourceManager.GetString("Surveil_Video_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch tabs.
        /// </summary>
        public static string Surveil_Video_Launchtabs {
            get {
                return ResourceManager.GetString("Surveil_Video_Launchtabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmarks.
        /// </summary>
        public static string Surveil_Video_Marks {
            get {
                return ResourceManager.GetString("Surveil_Video_Marks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete bookmarks.
        /// </summary>
        public static string Surveil_Video_Marks_Delete {
            get {
                return ResourceManager.GetString("Surveil_Video_Marks_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock bookmarks.
        /// </summary>
        public static string Surveil_Video_Marks_Locks {
            get {
                return ResourceManager.GetString("Surveil_Video_Marks_Locks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ controls.
        /// </summary>
        public static string Surveil_Video_Ptz {
            get {
                return ResourceManager.GetString("Surveil_Video_Ptz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ configuration.
        /// </summary>
        public static string Surveil_Video_Ptz_Config {
            get {
                return ResourceManager.GetString("Surveil_Video_Ptz_Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ lock.
        /// </summary>
        public static string Surveil_Video_Ptz_Lock {
            get {
                return ResourceManager.GetString("Surveil_Video_Ptz_Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording.
        /// </summary>
        public static string Surveil_Video_Record {
            get {
                return ResourceManager.GetString("Surveil_Video_Record", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relays.
        /// </summary>
        public static string Surveil_Video_Relays {
            get {
                return ResourceManager.GetString("Surveil_Video_Relays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surveillance.
        /// </summary>
        public static string Surveillance {
            get {
                return ResourceManager.GetString("Surveillance", resourceCulture);
            }
        }
    }
}
