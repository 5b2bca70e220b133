namespace Dranetia.Phoenix.Common.Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class PhoenixStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PhoenixStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dranetia.Phoenix.Common.Resources.PhoenixStrings", typeof(PhoenixStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AbbrevMillisecondsFormat {
            get {
                return ResourceManager.GetString("AbbrevMillisecondsFormat", resourceCulture);
            }
        }
        
        public static string AbortButton {
            get {
                return ResourceManager.GetString("AbortButton", resourceCulture);
            }
        }
        
        public static string AbortRemainingButton {
            get {
                return ResourceManager.GetString("AbortRemainingButton", resourceCulture);
            }
        }
        
        public static string AboutBoxLogButton {
            get {
                return ResourceManager.GetString("AboutBoxLogButton", resourceCulture);
            }
        }
        
        public static string AboutBoxOpsCenterTitle {
            get {
                return ResourceManager.GetString("AboutBoxOpsCenterTitle", resourceCulture);
            }
        }
        
        public static string AboutBoxPluginsLabel {
            get {
                return ResourceManager.GetString("AboutBoxPluginsLabel", resourceCulture);
            }
        }
        
        public static string AboutBoxSupportButton {
            get {
                return ResourceManager.GetString("AboutBoxSupportButton", resourceCulture);
            }
        }
        
        public static string AboutBoxTitle {
            get {
                return ResourceManager.GetString("AboutBoxTitle", resourceCulture);
            }
        }
        
        public static string AboutDranetiaToolsMenuLabel {
            get {
                return ResourceManager.GetString("AboutDranetiaToolsMenuLabel", resourceCulture);
            }
        }
        
        public static string AboutPluginNameHeader {
            get {
                return ResourceManager.GetString("AboutPluginNameHeader", resourceCulture);
            }
        }
        
        public static string AboutPluginVersionHeader {
            get {
                return ResourceManager.GetString("AboutPluginVersionHeader", resourceCulture);
            }
        }
        
        public static string AboutWindowCopyButtonText {
            get {
                return ResourceManager.GetString("AboutWindowCopyButtonText", resourceCulture);
            }
        }
        
        public static string AboutWindowCopyright {
            get {
                return ResourceManager.GetString("AboutWindowCopyright", resourceCulture);
            }
        }
        
        public static string AboutWindowHeader {
            get {
                return ResourceManager.GetString("AboutWindowHeader", resourceCulture);
            }
        }
        
        public static string AboutWindowProductLine {
            get {
                return ResourceManager.GetString("AboutWindowProductLine", resourceCulture);
            }
        }
        
        public static string AboutWindowProductName {
            get {
                return ResourceManager.GetString("AboutWindowProductName", resourceCulture);
            }
        }
        
        public static string AboutWindowSiteIDLabel {
            get {
                return ResourceManager.GetString("AboutWindowSiteIDLabel", resourceCulture);
            }
        }
        
        public static string AboutWindowSystemTypeLabel {
            get {
                return ResourceManager.GetString("AboutWindowSystemTypeLabel", resourceCulture);
            }
        }
        
        public static string AboutWindowVersionLabel {
            get {
                return ResourceManager.GetString("AboutWindowVersionLabel", resourceCulture);
            }
        }
        
        public static string AboutWindowVxToolboxName {
            get {
                return ResourceManager.GetString("AboutWindowVxToolboxName", resourceCulture);
            }
        }
        
        public static string AcceptButtonText {
            get {
                return ResourceManager.GetString("AcceptButtonText", resourceCulture);
            }
        }
        
        public static string AcceptIncomingDataSourceText {
            get {
                return ResourceManager.GetString("AcceptIncomingDataSourceText", resourceCulture);
            }
        }
        
        public static string AcceptIncomingDataSourceTitle {
            get {
                return ResourceManager.GetString("AcceptIncomingDataSourceTitle", resourceCulture);
            }
        }
        
        public static string AcceptIncomingTabsText {
            get {
                return ResourceManager.GetString("AcceptIncomingTabsText", resourceCulture);
            }
        }
        
        public static string AcceptIncomingTabsTitle {
            get {
                return ResourceManager.GetString("AcceptIncomingTabsTitle", resourceCulture);
            }
        }
        
        public static string AcceptIncomingTabText {
            get {
                return ResourceManager.GetString("AcceptIncomingTabText", resourceCulture);
            }
        }
        
        public static string AcceptIncomingTabTitle {
            get {
                return ResourceManager.GetString("AcceptIncomingTabTitle", resourceCulture);
            }
        }
        
        public static string AcceptIncomingWorkspaceText {
            get {
                return ResourceManager.GetString("AcceptIncomingWorkspaceText", resourceCulture);
            }
        }
        
        public static string AcceptIncomingWorkspaceTitle {
            get {
                return ResourceManager.GetString("AcceptIncomingWorkspaceTitle", resourceCulture);
            }
        }
        
        public static string AccessPointsLabel {
            get {
                return ResourceManager.GetString("AccessPointsLabel", resourceCulture);
            }
        }
        
        public static string AccessPointsViewItem {
            get {
                return ResourceManager.GetString("AccessPointsViewItem", resourceCulture);
            }
        }
        
        public static string AccountSettingsLabel {
            get {
                return ResourceManager.GetString("AccountSettingsLabel", resourceCulture);
            }
        }
        
        public static string AccountSettingsWindowTitle {
            get {
                return ResourceManager.GetString("AccountSettingsWindowTitle", resourceCulture);
            }
        }
        
        public static string AckDescription {
            get {
                return ResourceManager.GetString("AckDescription", resourceCulture);
            }
        }
        
        public static string AckLabel {
            get {
                return ResourceManager.GetString("AckLabel", resourceCulture);
            }
        }
        
        public static string AcknowledgableAlertsBannerWindowTitle {
            get {
                return ResourceManager.GetString("AcknowledgableAlertsBannerWindowTitle", resourceCulture);
            }
        }
        
        public static string AcknowledgeAllAlertsDialogText {
            get {
                return ResourceManager.GetString("AcknowledgeAllAlertsDialogText", resourceCulture);
            }
        }
        
        public static string AcknowledgeAllAlertsDialogTitle {
            get {
                return ResourceManager.GetString("AcknowledgeAllAlertsDialogTitle", resourceCulture);
            }
        }
        
        public static string AcknowledgeEventsColumnHeader {
            get {
                return ResourceManager.GetString("AcknowledgeEventsColumnHeader", resourceCulture);
            }
        }
        
        public static string AcknowledgementDescription {
            get {
                return ResourceManager.GetString("AcknowledgementDescription", resourceCulture);
            }
        }
        
        public static string AcknowledgeSelectedButton {
            get {
                return ResourceManager.GetString("AcknowledgeSelectedButton", resourceCulture);
            }
        }
        
        public static string AckSelectedConfirmationBody {
            get {
                return ResourceManager.GetString("AckSelectedConfirmationBody", resourceCulture);
            }
        }
        
        public static string AckSelectedConfirmationTitle {
            get {
                return ResourceManager.GetString("AckSelectedConfirmationTitle", resourceCulture);
            }
        }
        
        public static string AckState_Acked {
            get {
                return ResourceManager.GetString("AckState_Acked", resourceCulture);
            }
        }
        
        public static string AckState_AckNeeded {
            get {
                return ResourceManager.GetString("AckState_AckNeeded", resourceCulture);
            }
        }
        
        public static string AckState_AutoAcked {
            get {
                return ResourceManager.GetString("AckState_AutoAcked", resourceCulture);
            }
        }
        
        public static string AckState_ClientSnoozed {
            get {
                return ResourceManager.GetString("AckState_ClientSnoozed", resourceCulture);
            }
        }
        
        public static string AckState_NoAckNeeded {
            get {
                return ResourceManager.GetString("AckState_NoAckNeeded", resourceCulture);
            }
        }
        
        public static string AckState_Silenced {
            get {
                return ResourceManager.GetString("AckState_Silenced", resourceCulture);
            }
        }
        
        public static string ActivateDigitalPTZModeTooltip {
            get {
                return ResourceManager.GetString("ActivateDigitalPTZModeTooltip", resourceCulture);
            }
        }
        
        public static string ActivateLinkedPTZModeTooltip {
            get {
                return ResourceManager.GetString("ActivateLinkedPTZModeTooltip", resourceCulture);
            }
        }
        
        public static string ActivateMultiTabSyncPlayTooltip {
            get {
                return ResourceManager.GetString("ActivateMultiTabSyncPlayTooltip", resourceCulture);
            }
        }
        
        public static string ActivatePTZModeTooltip {
            get {
                return ResourceManager.GetString("ActivatePTZModeTooltip", resourceCulture);
            }
        }
        
        public static string ActivateRelaysOptionLabel {
            get {
                return ResourceManager.GetString("ActivateRelaysOptionLabel", resourceCulture);
            }
        }
        
        public static string ActivateRelayText {
            get {
                return ResourceManager.GetString("ActivateRelayText", resourceCulture);
            }
        }
        
        public static string ActivateSyncPlayTooltip {
            get {
                return ResourceManager.GetString("ActivateSyncPlayTooltip", resourceCulture);
            }
        }
        
        public static string ActivationConflictMessage {
            get {
                return ResourceManager.GetString("ActivationConflictMessage", resourceCulture);
            }
        }
        
        public static string ActivationInstructionsLink {
            get {
                return ResourceManager.GetString("ActivationInstructionsLink", resourceCulture);
            }
        }
        
        public static string ActivationInstructionStep1 {
            get {
                return ResourceManager.GetString("ActivationInstructionStep1", resourceCulture);
            }
        }
        
        public static string ActivationInstructionStep2 {
            get {
                return ResourceManager.GetString("ActivationInstructionStep2", resourceCulture);
            }
        }
        
        public static string ActivationInstructionStep3 {
            get {
                return ResourceManager.GetString("ActivationInstructionStep3", resourceCulture);
            }
        }
        
        public static string ActivationInstructionStep4 {
            get {
                return ResourceManager.GetString("ActivationInstructionStep4", resourceCulture);
            }
        }
        
        public static string ActivationInstructionsWindowTitle {
            get {
                return ResourceManager.GetString("ActivationInstructionsWindowTitle", resourceCulture);
            }
        }
        
        public static string ActiveLabel {
            get {
                return ResourceManager.GetString("ActiveLabel", resourceCulture);
            }
        }
        
        public static string ActiveStatusTooltip {
            get {
                return ResourceManager.GetString("ActiveStatusTooltip", resourceCulture);
            }
        }
        
        public static string AddAllCategoriesLabel {
            get {
                return ResourceManager.GetString("AddAllCategoriesLabel", resourceCulture);
            }
        }
        
        public static string AddAndCreateAnotherLabel {
            get {
                return ResourceManager.GetString("AddAndCreateAnotherLabel", resourceCulture);
            }
        }
        
        public static string AddAnotherCoreLabel {
            get {
                return ResourceManager.GetString("AddAnotherCoreLabel", resourceCulture);
            }
        }
        
        public static string AddAnotherHostLabel {
            get {
                return ResourceManager.GetString("AddAnotherHostLabel", resourceCulture);
            }
        }
        
        public static string AddAnotherMediaGatewayLabel {
            get {
                return ResourceManager.GetString("AddAnotherMediaGatewayLabel", resourceCulture);
            }
        }
        
        public static string AddAnotherPermissionCategoryLabl {
            get {
                return ResourceManager.GetString("AddAnotherPermissionCategoryLabl", resourceCulture);
            }
        }
        
        public static string AddAnotherRole {
            get {
                return ResourceManager.GetString("AddAnotherRole", resourceCulture);
            }
        }
        
        public static string AddAnotherRoleDisbaledTooltip {
            get {
                return ResourceManager.GetString("AddAnotherRoleDisbaledTooltip", resourceCulture);
            }
        }
        
        public static string AddAnotherRoleToolTip {
            get {
                return ResourceManager.GetString("AddAnotherRoleToolTip", resourceCulture);
            }
        }
        
        public static string AddAnotherVxDatabaseLabel {
            get {
                return ResourceManager.GetString("AddAnotherVxDatabaseLabel", resourceCulture);
            }
        }
        
        public static string AddAPermissionCategoryLabel {
            get {
                return ResourceManager.GetString("AddAPermissionCategoryLabel", resourceCulture);
            }
        }
        
        public static string AddBookmarkContextMenuButton {
            get {
                return ResourceManager.GetString("AddBookmarkContextMenuButton", resourceCulture);
            }
        }
        
        public static string AddBookmarkDescriptionLabel {
            get {
                return ResourceManager.GetString("AddBookmarkDescriptionLabel", resourceCulture);
            }
        }
        
        public static string AddBookmarkDescriptionPrompt {
            get {
                return ResourceManager.GetString("AddBookmarkDescriptionPrompt", resourceCulture);
            }
        }
        
        public static string AddBookmarkDialogTitle {
            get {
                return ResourceManager.GetString("AddBookmarkDialogTitle", resourceCulture);
            }
        }
        
        public static string AddBookmarkInvalidDescriptionMessage {
            get {
                return ResourceManager.GetString("AddBookmarkInvalidDescriptionMessage", resourceCulture);
            }
        }
        
        public static string AddBookmarkInvalidLockEndTimeMessage {
            get {
                return ResourceManager.GetString("AddBookmarkInvalidLockEndTimeMessage", resourceCulture);
            }
        }
        
        public static string AddBookmarkInvalidLockRangeMessage {
            get {
                return ResourceManager.GetString("AddBookmarkInvalidLockRangeMessage", resourceCulture);
            }
        }
        
        public static string AddBookmarkInvalidLockStartTimeMessage {
            get {
                return ResourceManager.GetString("AddBookmarkInvalidLockStartTimeMessage", resourceCulture);
            }
        }
        
        public static string AddBookmarkInvalidNameMessage {
            get {
                return ResourceManager.GetString("AddBookmarkInvalidNameMessage", resourceCulture);
            }
        }
        
        public static string AddBookmarkLockCheckboxLabel {
            get {
                return ResourceManager.GetString("AddBookmarkLockCheckboxLabel", resourceCulture);
            }
        }
        
        public static string AddBookmarkTitleLabel {
            get {
                return ResourceManager.GetString("AddBookmarkTitleLabel", resourceCulture);
            }
        }
        
        public static string AddBookmarkTitlePrompt {
            get {
                return ResourceManager.GetString("AddBookmarkTitlePrompt", resourceCulture);
            }
        }
        
        public static string AddButton {
            get {
                return ResourceManager.GetString("AddButton", resourceCulture);
            }
        }
        
        public static string AddCamera {
            get {
                return ResourceManager.GetString("AddCamera", resourceCulture);
            }
        }
        
        public static string AddCaption {
            get {
                return ResourceManager.GetString("AddCaption", resourceCulture);
            }
        }
        
        public static string AddClipsButton {
            get {
                return ResourceManager.GetString("AddClipsButton", resourceCulture);
            }
        }
        
        public static string AddClosedDevicesToVxSystemErrorMessage {
            get {
                return ResourceManager.GetString("AddClosedDevicesToVxSystemErrorMessage", resourceCulture);
            }
        }
        
        public static string AddCommissionAndAssignTooltip {
            get {
                return ResourceManager.GetString("AddCommissionAndAssignTooltip", resourceCulture);
            }
        }
        
        public static string AddCustomFieldButton {
            get {
                return ResourceManager.GetString("AddCustomFieldButton", resourceCulture);
            }
        }
        
        public static string AddCustomFieldTitle {
            get {
                return ResourceManager.GetString("AddCustomFieldTitle", resourceCulture);
            }
        }
        
        public static string AddDeviceCommissionFailureMessageSubTitle {
            get {
                return ResourceManager.GetString("AddDeviceCommissionFailureMessageSubTitle", resourceCulture);
            }
        }
        
        public static string AddDeviceConfirmationMessage {
            get {
                return ResourceManager.GetString("AddDeviceConfirmationMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceConfirmationTitle {
            get {
                return ResourceManager.GetString("AddDeviceConfirmationTitle", resourceCulture);
            }
        }
        
        public static string AddDeviceDisabledToolTip {
            get {
                return ResourceManager.GetString("AddDeviceDisabledToolTip", resourceCulture);
            }
        }
        
        public static string AddDeviceEnabledToolTip {
            get {
                return ResourceManager.GetString("AddDeviceEnabledToolTip", resourceCulture);
            }
        }
        
        public static string AddDeviceErrorMessage {
            get {
                return ResourceManager.GetString("AddDeviceErrorMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceErrorTitle {
            get {
                return ResourceManager.GetString("AddDeviceErrorTitle", resourceCulture);
            }
        }
        
        public static string AddDeviceFailureMapRecorderMessageSubTitle {
            get {
                return ResourceManager.GetString("AddDeviceFailureMapRecorderMessageSubTitle", resourceCulture);
            }
        }
        
        public static string AddDeviceFailureMessageSubTitle {
            get {
                return ResourceManager.GetString("AddDeviceFailureMessageSubTitle", resourceCulture);
            }
        }
        
        public static string AddDeviceProgressMessage {
            get {
                return ResourceManager.GetString("AddDeviceProgressMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceProgressTitle {
            get {
                return ResourceManager.GetString("AddDeviceProgressTitle", resourceCulture);
            }
        }
        
        public static string AddDevicesConfirmationMessage {
            get {
                return ResourceManager.GetString("AddDevicesConfirmationMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceSerenityErrorMessage {
            get {
                return ResourceManager.GetString("AddDeviceSerenityErrorMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceStatusCompletedMessage {
            get {
                return ResourceManager.GetString("AddDeviceStatusCompletedMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceStatusMessage {
            get {
                return ResourceManager.GetString("AddDeviceStatusMessage", resourceCulture);
            }
        }
        
        public static string AddDevicesToVxSystemConfirmationMessage {
            get {
                return ResourceManager.GetString("AddDevicesToVxSystemConfirmationMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceToVxSystemErrorMessage {
            get {
                return ResourceManager.GetString("AddDeviceToVxSystemErrorMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceVxSystemExistingDeviceErrorMessage {
            get {
                return ResourceManager.GetString("AddDeviceVxSystemExistingDeviceErrorMessage", resourceCulture);
            }
        }
        
        public static string AddDeviceVxSystemNoSystemSelectedErrorMessage {
            get {
                return ResourceManager.GetString("AddDeviceVxSystemNoSystemSelectedErrorMessage", resourceCulture);
            }
        }
        
        public static string AddDwgMapDialogHeader {
            get {
                return ResourceManager.GetString("AddDwgMapDialogHeader", resourceCulture);
            }
        }
        
        public static string AddedCommissionedColumnHeader {
            get {
                return ResourceManager.GetString("AddedCommissionedColumnHeader", resourceCulture);
            }
        }
        
        public static string AddedDialogTitle {
            get {
                return ResourceManager.GetString("AddedDialogTitle", resourceCulture);
            }
        }
        
        public static string AddedRelayOutputsLabel {
            get {
                return ResourceManager.GetString("AddedRelayOutputsLabel", resourceCulture);
            }
        }
        
        public static string AddedStatus {
            get {
                return ResourceManager.GetString("AddedStatus", resourceCulture);
            }
        }
        
        public static string AddFolderTagTitle {
            get {
                return ResourceManager.GetString("AddFolderTagTitle", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceDuplicateDialogText {
            get {
                return ResourceManager.GetString("AddGenericDeviceDuplicateDialogText", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceDuplicateDialogTitle {
            get {
                return ResourceManager.GetString("AddGenericDeviceDuplicateDialogTitle", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceFailedDialogTextFormat {
            get {
                return ResourceManager.GetString("AddGenericDeviceFailedDialogTextFormat", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceFailedDialogTitle {
            get {
                return ResourceManager.GetString("AddGenericDeviceFailedDialogTitle", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceLabel {
            get {
                return ResourceManager.GetString("AddGenericDeviceLabel", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceMenuLabel {
            get {
                return ResourceManager.GetString("AddGenericDeviceMenuLabel", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceSuccessDialogTextFormat {
            get {
                return ResourceManager.GetString("AddGenericDeviceSuccessDialogTextFormat", resourceCulture);
            }
        }
        
        public static string AddGenericDeviceSuccessDialogTitle {
            get {
                return ResourceManager.GetString("AddGenericDeviceSuccessDialogTitle", resourceCulture);
            }
        }
        
        public static string AddingAndCommissioningOptionsTooltip {
            get {
                return ResourceManager.GetString("AddingAndCommissioningOptionsTooltip", resourceCulture);
            }
        }
        
        public static string AddingGenericDevicesErrorMsg {
            get {
                return ResourceManager.GetString("AddingGenericDevicesErrorMsg", resourceCulture);
            }
        }
        
        public static string AddingRolePermissionWarningMessage {
            get {
                return ResourceManager.GetString("AddingRolePermissionWarningMessage", resourceCulture);
            }
        }
        
        public static string AddItemTextFormat {
            get {
                return ResourceManager.GetString("AddItemTextFormat", resourceCulture);
            }
        }
        
        public static string AdditionCommissionAndAssignmentOptionsTooltip {
            get {
                return ResourceManager.GetString("AdditionCommissionAndAssignmentOptionsTooltip", resourceCulture);
            }
        }
        
        public static string AddLabel {
            get {
                return ResourceManager.GetString("AddLabel", resourceCulture);
            }
        }
        
        public static string AddLicenseToolTip {
            get {
                return ResourceManager.GetString("AddLicenseToolTip", resourceCulture);
            }
        }
        
        public static string AddLicenseWindowTitle {
            get {
                return ResourceManager.GetString("AddLicenseWindowTitle", resourceCulture);
            }
        }
        
        public static string AddMapAddDwgOption {
            get {
                return ResourceManager.GetString("AddMapAddDwgOption", resourceCulture);
            }
        }
        
        public static string AddMapAddRasterMapOption {
            get {
                return ResourceManager.GetString("AddMapAddRasterMapOption", resourceCulture);
            }
        }
        
        public static string AddMapAddWorldMapOption {
            get {
                return ResourceManager.GetString("AddMapAddWorldMapOption", resourceCulture);
            }
        }
        
        public static string AddMapDiaglogTitle {
            get {
                return ResourceManager.GetString("AddMapDiaglogTitle", resourceCulture);
            }
        }
        
        public static string AddMapDialogSelectionText {
            get {
                return ResourceManager.GetString("AddMapDialogSelectionText", resourceCulture);
            }
        }
        
        public static string AddMapDialogTitle {
            get {
                return ResourceManager.GetString("AddMapDialogTitle", resourceCulture);
            }
        }
        
        public static string AddMapDwgOptionInfoTooltip {
            get {
                return ResourceManager.GetString("AddMapDwgOptionInfoTooltip", resourceCulture);
            }
        }
        
        public static string AddMapOpenFileDialogTitle {
            get {
                return ResourceManager.GetString("AddMapOpenFileDialogTitle", resourceCulture);
            }
        }
        
        public static string AddMemberSystemButtonText {
            get {
                return ResourceManager.GetString("AddMemberSystemButtonText", resourceCulture);
            }
        }
        
        public static string AddMemberSystemTooltip {
            get {
                return ResourceManager.GetString("AddMemberSystemTooltip", resourceCulture);
            }
        }
        
        public static string AddMemberSystemWindowTitle {
            get {
                return ResourceManager.GetString("AddMemberSystemWindowTitle", resourceCulture);
            }
        }
        
        public static string AddMonitorWallDisabledTooltip {
            get {
                return ResourceManager.GetString("AddMonitorWallDisabledTooltip", resourceCulture);
            }
        }
        
        public static string AddMonitorWallLabel {
            get {
                return ResourceManager.GetString("AddMonitorWallLabel", resourceCulture);
            }
        }
        
        public static string AddNewButtonTooltip {
            get {
                return ResourceManager.GetString("AddNewButtonTooltip", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogDescription {
            get {
                return ResourceManager.GetString("AddNewClipDialogDescription", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogFailedDescription {
            get {
                return ResourceManager.GetString("AddNewClipDialogFailedDescription", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogFailedHeader {
            get {
                return ResourceManager.GetString("AddNewClipDialogFailedHeader", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogFailedNotRecordingDescription {
            get {
                return ResourceManager.GetString("AddNewClipDialogFailedNotRecordingDescription", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogHeader {
            get {
                return ResourceManager.GetString("AddNewClipDialogHeader", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogSuccessDescription {
            get {
                return ResourceManager.GetString("AddNewClipDialogSuccessDescription", resourceCulture);
            }
        }
        
        public static string AddNewClipDialogSuccessHeader {
            get {
                return ResourceManager.GetString("AddNewClipDialogSuccessHeader", resourceCulture);
            }
        }
        
        public static string AddNewMapButtonTooltip {
            get {
                return ResourceManager.GetString("AddNewMapButtonTooltip", resourceCulture);
            }
        }
        
        public static string AddNewMediaGatewayErrorMessage {
            get {
                return ResourceManager.GetString("AddNewMediaGatewayErrorMessage", resourceCulture);
            }
        }
        
        public static string AddNewMonitorWallInfoToolTip {
            get {
                return ResourceManager.GetString("AddNewMonitorWallInfoToolTip", resourceCulture);
            }
        }
        
        public static string AddNewNodesErrorMessage {
            get {
                return ResourceManager.GetString("AddNewNodesErrorMessage", resourceCulture);
            }
        }
        
        public static string AddNewRecordingBehaviorToolTip {
            get {
                return ResourceManager.GetString("AddNewRecordingBehaviorToolTip", resourceCulture);
            }
        }
        
        public static string AddNewRecordingInfoToolTip {
            get {
                return ResourceManager.GetString("AddNewRecordingInfoToolTip", resourceCulture);
            }
        }
        
        public static string AddNewRuleInfoToolTip {
            get {
                return ResourceManager.GetString("AddNewRuleInfoToolTip", resourceCulture);
            }
        }
        
        public static string AddNewRuleLabel {
            get {
                return ResourceManager.GetString("AddNewRuleLabel", resourceCulture);
            }
        }
        
        public static string AddNewScheduleInfoToolTip {
            get {
                return ResourceManager.GetString("AddNewScheduleInfoToolTip", resourceCulture);
            }
        }
        
        public static string AddNewScheduleWindowTitle {
            get {
                return ResourceManager.GetString("AddNewScheduleWindowTitle", resourceCulture);
            }
        }
        
        public static string AddNewUserInfoToolTip {
            get {
                return ResourceManager.GetString("AddNewUserInfoToolTip", resourceCulture);
            }
        }
        
        public static string AddNewUserLabel {
            get {
                return ResourceManager.GetString("AddNewUserLabel", resourceCulture);
            }
        }
        
        public static string AddNewUserWindowTitle {
            get {
                return ResourceManager.GetString("AddNewUserWindowTitle", resourceCulture);
            }
        }
        
        public static string AddNewVxSiteInfoTooltip {
            get {
                return ResourceManager.GetString("AddNewVxSiteInfoTooltip", resourceCulture);
            }
        }
        
        public static string AdDomainLabel {
            get {
                return ResourceManager.GetString("AdDomainLabel", resourceCulture);
            }
        }
        
        public static string AdDomainTooltipText {
            get {
                return ResourceManager.GetString("AdDomainTooltipText", resourceCulture);
            }
        }
        
        public static string AddPresetConfirmationTitle {
            get {
                return ResourceManager.GetString("AddPresetConfirmationTitle", resourceCulture);
            }
        }
        
        public static string AddPresetDescriptionLabel {
            get {
                return ResourceManager.GetString("AddPresetDescriptionLabel", resourceCulture);
            }
        }
        
        public static string AddPresetError {
            get {
                return ResourceManager.GetString("AddPresetError", resourceCulture);
            }
        }
        
        public static string AddPresetIndexRange {
            get {
                return ResourceManager.GetString("AddPresetIndexRange", resourceCulture);
            }
        }
        
        public static string AddPresetNameMaximumLength {
            get {
                return ResourceManager.GetString("AddPresetNameMaximumLength", resourceCulture);
            }
        }
        
        public static string AddPresetText {
            get {
                return ResourceManager.GetString("AddPresetText", resourceCulture);
            }
        }
        
        public static string AddPresetWindowIndexLabel {
            get {
                return ResourceManager.GetString("AddPresetWindowIndexLabel", resourceCulture);
            }
        }
        
        public static string AddPresetWindowNameLabel {
            get {
                return ResourceManager.GetString("AddPresetWindowNameLabel", resourceCulture);
            }
        }
        
        public static string AddPrivilegeFailedMessage {
            get {
                return ResourceManager.GetString("AddPrivilegeFailedMessage", resourceCulture);
            }
        }
        
        public static string AddPrivilegeFailedTitle {
            get {
                return ResourceManager.GetString("AddPrivilegeFailedTitle", resourceCulture);
            }
        }
        
        public static string AddRasterMapDialogHeader {
            get {
                return ResourceManager.GetString("AddRasterMapDialogHeader", resourceCulture);
            }
        }
        
        public static string AddRecorderToVxWarningMsg {
            get {
                return ResourceManager.GetString("AddRecorderToVxWarningMsg", resourceCulture);
            }
        }
        
        public static string AddRecordingScheduleWindowTitle {
            get {
                return ResourceManager.GetString("AddRecordingScheduleWindowTitle", resourceCulture);
            }
        }
        
        public static string AddRemoveCamerasFromAnalyticsServerTitle {
            get {
                return ResourceManager.GetString("AddRemoveCamerasFromAnalyticsServerTitle", resourceCulture);
            }
        }
        
        public static string AddRemoveRelayOutputsTitle {
            get {
                return ResourceManager.GetString("AddRemoveRelayOutputsTitle", resourceCulture);
            }
        }
        
        public static string AddRemoveSourcesFromRecordingGroupTitle {
            get {
                return ResourceManager.GetString("AddRemoveSourcesFromRecordingGroupTitle", resourceCulture);
            }
        }
        
        public static string AddReportInfoToolTip {
            get {
                return ResourceManager.GetString("AddReportInfoToolTip", resourceCulture);
            }
        }
        
        public static string AddResponseDisabledTooltip {
            get {
                return ResourceManager.GetString("AddResponseDisabledTooltip", resourceCulture);
            }
        }
        
        public static string AddResponseTooltip {
            get {
                return ResourceManager.GetString("AddResponseTooltip", resourceCulture);
            }
        }
        
        public static string AddressInputLabel {
            get {
                return ResourceManager.GetString("AddressInputLabel", resourceCulture);
            }
        }
        
        public static string AddRoleDisabledTooltip {
            get {
                return ResourceManager.GetString("AddRoleDisabledTooltip", resourceCulture);
            }
        }
        
        public static string AddRoleInfoTooltip {
            get {
                return ResourceManager.GetString("AddRoleInfoTooltip", resourceCulture);
            }
        }
        
        public static string AddRoleSaveDisabledTootip {
            get {
                return ResourceManager.GetString("AddRoleSaveDisabledTootip", resourceCulture);
            }
        }
    }
}
