namespace Dranetia.Phoenix.Common.Resources {
    public partial class PhoenixStrings {
        
        public static string EmptyDeviceHintAdvancedLabel {
            get {
                return ResourceManager.GetString("EmptyDeviceHintAdvancedLabel", resourceCulture);
            }
        }

        public static string EmptyDeviceHintAfterImageLabel {
            get {
                return ResourceManager.GetString("EmptyDeviceHintAfterImageLabel", resourceCulture);
            }
        }

        public static string EmptyDeviceHintBeforeImageLabel {
            get {
                return ResourceManager.GetString("EmptyDeviceHintBeforeImageLabel", resourceCulture);
            }
        }

        public static string EmptyFilter {
            get {
                return ResourceManager.GetString("EmptyFilter", resourceCulture);
            }
        }
        
        public static string EmptyLinkedRelaysMessage {
            get {
                return ResourceManager.GetString("EmptyLinkedRelaysMessage", resourceCulture);
            }
        }
        
        public static string EmptySourceListMessage {
            get {
                return ResourceManager.GetString("EmptySourceListMessage", resourceCulture);
            }
        }

        public static string EmptyTabNameErrorMessage {
            get {
                return ResourceManager.GetString("EmptyTabNameErrorMessage", resourceCulture);
            }
        }

        public static string EmptyTagList {
            get {
                return ResourceManager.GetString("EmptyTagList", resourceCulture);
            }
        }

        public static string EmptyWorkspaceNameErrorMessage {
            get {
                return ResourceManager.GetString("EmptyWorkspaceNameErrorMessage", resourceCulture);
            }
        }

        public static string EnableAutomaticBackupMessage {
            get {
                return ResourceManager.GetString("EnableAutomaticBackupMessage", resourceCulture);
            }
        }

        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        public static string EnableDataSourcesHeaderContent {
            get {
                return ResourceManager.GetString("EnableDataSourcesHeaderContent", resourceCulture);
            }
        }

        public static string EnableDataSourcesTitle {
            get {
                return ResourceManager.GetString("EnableDataSourcesTitle", resourceCulture);
            }
        }

        public static string EnabledDataSourcesLabel {
            get {
                return ResourceManager.GetString("EnabledDataSourcesLabel", resourceCulture);
            }
        }

        public static string EnabledDataSourcesNameHeader {
            get {
                return ResourceManager.GetString("EnabledDataSourcesNameHeader", resourceCulture);
            }
        }

        public static string EnabledDataSourcesStatusLabel {
            get {
                return ResourceManager.GetString("EnabledDataSourcesStatusLabel", resourceCulture);
            }
        }

        public static string EnabledDataSourceStatusTooltip {
            get {
                return ResourceManager.GetString("EnabledDataSourceStatusTooltip", resourceCulture);
            }
        }

        public static string EnabledPermissionsLabel {
            get {
                return ResourceManager.GetString("EnabledPermissionsLabel", resourceCulture);
            }
        }

        public static string EnabledPermissionToolTip {
            get {
                return ResourceManager.GetString("EnabledPermissionToolTip", resourceCulture);
            }
        }

        public static string EnableForcedEncryptionLabel {
            get {
                return ResourceManager.GetString("EnableForcedEncryptionLabel", resourceCulture);
            }
        }

        public static string EnableForcedEncryptionPasswordLabel {
            get {
                return ResourceManager.GetString("EnableForcedEncryptionPasswordLabel", resourceCulture);
            }
        }

        public static string EnableGpuDecodingCheckbox {
            get {
                return ResourceManager.GetString("EnableGpuDecodingCheckbox", resourceCulture);
            }
        }

        public static string EnableGpuDecodingDescription {
            get {
                return ResourceManager.GetString("EnableGpuDecodingDescription", resourceCulture);
            }
        }

        public static string EnableLoggingNotificationLabel {
            get {
                return ResourceManager.GetString("EnableLoggingNotificationLabel", resourceCulture);
            }
        }

        public static string EnableLoggingNotificationTooltip {
            get {
                return ResourceManager.GetString("EnableLoggingNotificationTooltip", resourceCulture);
            }
        }

        public static string EnableMultipleSitesText {
            get {
                return ResourceManager.GetString("EnableMultipleSitesText", resourceCulture);
            }
        }

        public static string EnableSmsLabel {
            get {
                return ResourceManager.GetString("EnableSmsLabel", resourceCulture);
            }
        }

        public static string EnableSmsViaTwilioTooltip {
            get {
                return ResourceManager.GetString("EnableSmsViaTwilioTooltip", resourceCulture);
            }
        }

        public static string EnableSmtpsLabel {
            get {
                return ResourceManager.GetString("EnableSmtpsLabel", resourceCulture);
            }
        }

        public static string EncryptExportDisabledTooltip {
            get {
                return ResourceManager.GetString("EncryptExportDisabledTooltip", resourceCulture);
            }
        }

        public static string EndAfterLabel {
            get {
                return ResourceManager.GetString("EndAfterLabel", resourceCulture);
            }
        }

        public static string EndsAfterLabel {
            get {
                return ResourceManager.GetString("EndsAfterLabel", resourceCulture);
            }
        }

        public static string EnforceCertificateValidationLabel {
            get {
                return ResourceManager.GetString("EnforceCertificateValidationLabel", resourceCulture);
            }
        }

        public static string EnterActivationIdLabel {
            get {
                return ResourceManager.GetString("EnterActivationIdLabel", resourceCulture);
            }
        }

        public static string EnterFullScreenTabModeButtonTooltip {
            get {
                return ResourceManager.GetString("EnterFullScreenTabModeButtonTooltip", resourceCulture);
            }
        }
        
        public static string EnterLabel {
            get {
                return ResourceManager.GetString("EnterLabel", resourceCulture);
            }
        }
        
        public static string EnterNameHereLabel {
            get {
                return ResourceManager.GetString("EnterNameHereLabel", resourceCulture);
            }
        }
        
        public static string EnterPasswordIfRequiredLabel {
            get {
                return ResourceManager.GetString("EnterPasswordIfRequiredLabel", resourceCulture);
            }
        }
        
        public static string EnterpriseLabel {
            get {
                return ResourceManager.GetString("EnterpriseLabel", resourceCulture);
            }
        }
        
        public static string EnterUsernameIfRequiredLabel {
            get {
                return ResourceManager.GetString("EnterUsernameIfRequiredLabel", resourceCulture);
            }
        }
        
        public static string EnterValidSecurityIDMessage {
            get {
                return ResourceManager.GetString("EnterValidSecurityIDMessage", resourceCulture);
            }
        }
        
        public static string EntitlementPendingLabel {
            get {
                return ResourceManager.GetString("EntitlementPendingLabel", resourceCulture);
            }
        }
        
        public static string EntitlementsLabel {
            get {
                return ResourceManager.GetString("EntitlementsLabel", resourceCulture);
            }
        }
        
        public static string EntityTooLargeSaveFailedText {
            get {
                return ResourceManager.GetString("EntityTooLargeSaveFailedText", resourceCulture);
            }
        }
        
        public static string EntityTooLargeSaveFailedTitle {
            get {
                return ResourceManager.GetString("EntityTooLargeSaveFailedTitle", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionAddBookmarkText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionAddBookmarkText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionAdvanceVideo1FrameText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionAdvanceVideo1FrameText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionCenterCameraOnMapText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCenterCameraOnMapText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionCloseActiveTabText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCloseActiveTabText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionCloseAllVideoStreamsActiveTabText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCloseAllVideoStreamsActiveTabText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionCloseIrisText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCloseIrisText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionCloseVideoStreamText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCloseVideoStreamText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionCycleLayoutInReverseText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCycleLayoutInReverseText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionCycleLayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionCycleLayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay1Plus5LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay1Plus5LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay1x1LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay1x1LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay1x2LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay1x2LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay2x1LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay2x1LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay2x2LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay2x2LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay2x3LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay2x3LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay3x2LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay3x2LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay3x3LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay3x3LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay4x3LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay4x3LayoutText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionDisplay4x4LayoutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionDisplay4x4LayoutText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionExitFullscreenModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionExitFullscreenModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionFastForwardIncreasePlaybackSpeedText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionFastForwardIncreasePlaybackSpeedText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionFastReverseIncreasePlaybackSpeedText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionFastReverseIncreasePlaybackSpeedText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionFocusInText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionFocusInText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionFocusOutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionFocusOutText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionForwardFractionalSpeedsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionForwardFractionalSpeedsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToMapHomeViewText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToMapHomeViewText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToNextBookmarkText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToNextBookmarkText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToNextClipText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToNextClipText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToNextTabText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToNextTabText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToPreviousBookmarkText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToPreviousBookmarkText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToPreviousClipText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToPreviousClipText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionGoToPreviousTabText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionGoToPreviousTabText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpBack1HourText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpBack1HourText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpBack1MinuteText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpBack1MinuteText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpBack30MinutesText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpBack30MinutesText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpBack30SecondsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpBack30SecondsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpForward1HourText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpForward1HourText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpForward1MinuteText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpForward1MinuteText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpForward30MinutesText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpForward30MinutesText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpForward30SecondsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpForward30SecondsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionJumpToLiveVideoText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionJumpToLiveVideoText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionLaunchSelectedCamerasText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionLaunchSelectedCamerasText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionLockUnlockPtzCameraText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionLockUnlockPtzCameraText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionNavigateDownText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionNavigateDownText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionNavigateLeftText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionNavigateLeftText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionNavigateRightText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionNavigateRightText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionNavigateUpText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionNavigateUpText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionNewTabText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionNewTabText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionOpenCameraCallupDialogText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionOpenCameraCallupDialogText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionOpenIrisText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionOpenIrisText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionOpenTooltipForSelectedCellText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionOpenTooltipForSelectedCellText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionPanLeftText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionPanLeftText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionPanRightText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionPanRightText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionPauseLiveSequenceModeNextCameraText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionPauseLiveSequenceModeNextCameraText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionPauseLiveSequenceModePreviousCameraText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionPauseLiveSequenceModePreviousCameraText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionPauseText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionPauseText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionPlayText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionPlayText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionReverseFractionalSpeedsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionReverseFractionalSpeedsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionReverseVideo1FrameText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionReverseVideo1FrameText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionSaveActiveTabAsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionSaveActiveTabAsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionSaveActiveTabText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionSaveActiveTabText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionSaveCurrentViewText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionSaveCurrentViewText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionSelectCamerasInViewText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionSelectCamerasInViewText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTakeSnapshotText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTakeSnapshotText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTiltDownText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTiltDownText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTiltUpText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTiltUpText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleAnalyticsOverlayInAllCellsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleAnalyticsOverlayInAllCellsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleAnalyticsOverlayWithinCellText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleAnalyticsOverlayWithinCellText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleDigitalPtzModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleDigitalPtzModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleFullscreenModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleFullscreenModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleFullscreenTabModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleFullscreenTabModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleNavigationModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleNavigationModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTogglePausePlayText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTogglePausePlayText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTogglePauseReverseText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTogglePauseReverseText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTogglePtzModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTogglePtzModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleSimpleMotionOverlayInAllCellsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleSimpleMotionOverlayInAllCellsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleSimpleMotionOverlayWithinCellText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleSimpleMotionOverlayWithinCellText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleStreamStatsInAllCellsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleStreamStatsInAllCellsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleStreamStatsWithinCellText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleStreamStatsWithinCellText", resourceCulture);
            }
        }

        public static string EnumPhoenixActionToggleSyncAllCellsText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleSyncAllCellsText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionToggleZoomToBoxModeText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionToggleZoomToBoxModeText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionTriggerHomePresetText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionTriggerHomePresetText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionViewNextCameraNumberText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionViewNextCameraNumberText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionViewPreviousCameraNumberText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionViewPreviousCameraNumberText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionZoomInText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionZoomInText", resourceCulture);
            }
        }
        
        public static string EnumPhoenixActionZoomOutText {
            get {
                return ResourceManager.GetString("EnumPhoenixActionZoomOutText", resourceCulture);
            }
        }
        
        public static string EnumShortcutKeysPeripheralJoystickText {
            get {
                return ResourceManager.GetString("EnumShortcutKeysPeripheralJoystickText", resourceCulture);
            }
        }
        
        public static string EnumShortcutKeysPeripheralKeyboardText {
            get {
                return ResourceManager.GetString("EnumShortcutKeysPeripheralKeyboardText", resourceCulture);
            }
        }

        public static string EnumShortcutKeysProfileGlobalText {
            get {
                return ResourceManager.GetString("EnumShortcutKeysProfileGlobalText", resourceCulture);
            }
        }

        public static string EnumShortcutKeysProfilePersonalText {
            get {
                return ResourceManager.GetString("EnumShortcutKeysProfilePersonalText", resourceCulture);
            }
        }
        
        public static string EnumShortcutKeysProfileWorkstationText {
            get {
                return ResourceManager.GetString("EnumShortcutKeysProfileWorkstationText", resourceCulture);
            }
        }
        
        public static string ErrorAttemptingToSaveMsg {
            get {
                return ResourceManager.GetString("ErrorAttemptingToSaveMsg", resourceCulture);
            }
        }
        
        public static string ErrorAutoLicensingTitle {
            get {
                return ResourceManager.GetString("ErrorAutoLicensingTitle", resourceCulture);
            }
        }
        
        public static string ErrorBoldLabel {
            get {
                return ResourceManager.GetString("ErrorBoldLabel", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotStartDefaultWebBrowser {
            get {
                return ResourceManager.GetString("ErrorCouldNotStartDefaultWebBrowser", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotStartDefaultWebBrowserDialogTitle {
            get {
                return ResourceManager.GetString("ErrorCouldNotStartDefaultWebBrowserDialogTitle", resourceCulture);
            }
        }
        
        public static string ErrorDeletingMapText {
            get {
                return ResourceManager.GetString("ErrorDeletingMapText", resourceCulture);
            }
        }
        
        public static string ErrorDialogTitle {
            get {
                return ResourceManager.GetString("ErrorDialogTitle", resourceCulture);
            }
        }
        
        public static string ErrorDialogTitle_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ErrorDialogTitle_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string ErrorDownloadLicenseFile {
            get {
                return ResourceManager.GetString("ErrorDownloadLicenseFile", resourceCulture);
            }
        }
        
        public static string ErrorExportCertificateFile {
            get {
                return ResourceManager.GetString("ErrorExportCertificateFile", resourceCulture);
            }
        }
        
        public static string ErrorLabel {
            get {
                return ResourceManager.GetString("ErrorLabel", resourceCulture);
            }
        }
        
        public static string ErrorLicensingMessage {
            get {
                return ResourceManager.GetString("ErrorLicensingMessage", resourceCulture);
            }
        }
        
        public static string ErrorLicensingTitle {
            get {
                return ResourceManager.GetString("ErrorLicensingTitle", resourceCulture);
            }
        }
        
        public static string EventAckByLabel {
            get {
                return ResourceManager.GetString("EventAckByLabel", resourceCulture);
            }
        }
        
        public static string EventAckNeededIconToolTip {
            get {
                return ResourceManager.GetString("EventAckNeededIconToolTip", resourceCulture);
            }
        }
        
        public static string EventAckNeededToolTip {
            get {
                return ResourceManager.GetString("EventAckNeededToolTip", resourceCulture);
            }
        }
        
        public static string EventAckTimeAndByLabel {
            get {
                return ResourceManager.GetString("EventAckTimeAndByLabel", resourceCulture);
            }
        }
        
        public static string EventBannerToolTip {
            get {
                return ResourceManager.GetString("EventBannerToolTip", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_AudioDetected {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_AudioDetected", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ChangeInTemperature {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ChangeInTemperature", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ConnectionLoss {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ConnectionLoss", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_CrowdGrowthAnomaly {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_CrowdGrowthAnomaly", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_CrowdSizeAnomaly {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_CrowdSizeAnomaly", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_CrowdSizeThreshold {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_CrowdSizeThreshold", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_FirearmDetected {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_FirearmDetected", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ImageHealthAlert {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ImageHealthAlert", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ImageHealthRestored {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ImageHealthRestored", resourceCulture);
            }
        }

        public static string EventCaption_Analytic_InOutCapacityReached {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_InOutCapacityReached", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_LackofPersonalProtectiveEquipment {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_LackofPersonalProtectiveEquipment", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_NoConnectionLoss {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_NoConnectionLoss", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_NoObjectInZone {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_NoObjectInZone", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ObjectCountThresholdReached {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ObjectCountThresholdReached", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ObjectCountThresholdReachedInDuration {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ObjectCountThresholdReachedInDuration", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_ObjectInZone {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_ObjectInZone", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_OvercrowdDetection {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_OvercrowdDetection", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_SuddenChangeInTemperature {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_SuddenChangeInTemperature", resourceCulture);
            }
        }
        
        public static string EventCaption_Analytic_WrongWayDetected {
            get {
                return ResourceManager.GetString("EventCaption_Analytic_WrongWayDetected", resourceCulture);
            }
        }
        
        public static string EventConfigurationButtonTooltip {
            get {
                return ResourceManager.GetString("EventConfigurationButtonTooltip", resourceCulture);
            }
        }
        
        public static string EventConfigurationErrorMessage {
            get {
                return ResourceManager.GetString("EventConfigurationErrorMessage", resourceCulture);
            }
        }
        
        public static string EventConfigurationLabel {
            get {
                return ResourceManager.GetString("EventConfigurationLabel", resourceCulture);
            }
        }
        
        public static string EventConfigurationWindowTitle {
            get {
                return ResourceManager.GetString("EventConfigurationWindowTitle", resourceCulture);
            }
        }
        
        public static string EventCopyDetailsButton {
            get {
                return ResourceManager.GetString("EventCopyDetailsButton", resourceCulture);
            }
        }
    }
}
