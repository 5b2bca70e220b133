namespace Dranetia.Phoenix.Common.Resources {
    using System;
    
    
    public partial class PhoenixStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to A license for the emulated VxSite already exists..
        /// </summary>
        public static string VxSiteDuplicateMessage {
            get {
                return ResourceManager.GetString("VxSiteDuplicateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VxSite initialization failed.  Clearing out offending installation data..
        /// </summary>
        public static string VxSiteFailedAccessErrorMessage {
            get {
                return ResourceManager.GetString("VxSiteFailedAccessErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VxSite {0}, version {1} ({2} licenses).
        /// </summary>
        public static string VXSiteListLabel {
            get {
                return ResourceManager.GetString("VXSiteListLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New emulated VxSite added successfully..
        /// </summary>
        public static string VxSiteNewAddedMessage {
            get {
                return ResourceManager.GetString("VxSiteNewAddedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emulated VxSite updated successfully..
        /// </summary>
        public static string VxSiteUpdatedMessage {
            get {
                return ResourceManager.GetString("VxSiteUpdatedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emulated VxSite has failed to update..
        /// </summary>
        public static string VxSiteUpdateFailedMessage {
            get {
                return ResourceManager.GetString("VxSiteUpdateFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage Server.
        /// </summary>
        public static string VxStorageServerLabel {
            get {
                return ResourceManager.GetString("VxStorageServerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string VxSystem {
            get {
                return ResourceManager.GetString("VxSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Configuration.
        /// </summary>
        public static string VxSystemConfigurationLabel {
            get {
                return ResourceManager.GetString("VxSystemConfigurationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vx&lt;b&gt;System&lt;/b&gt;.
        /// </summary>
        public static string VxSystemLabel {
            get {
                return ResourceManager.GetString("VxSystemLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string VxSystemNameLabel {
            get {
                return ResourceManager.GetString("VxSystemNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emulated VxSite is currently unavailable.
        /// </summary>
        public static string VxSystemNotAvailable {
            get {
                return ResourceManager.GetString("VxSystemNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Name {0}, Site {1}, ID {2}, Automatically generated System? {3}, Storage Server Profile {4}.
        /// </summary>
        public static string VxSystemToolTip {
            get {
                return ResourceManager.GetString("VxSystemToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vx Monitor.
        /// </summary>
        public static string VxToolbox_AboutWindowProductName {
            get {
                return ResourceManager.GetString("VxToolbox_AboutWindowProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phoenix has ended unexpectedly!\r\nThis is most likely caused by software driver issues. You may need to install different drivers for your configuration or call technical support..
        /// </summary>
        public static string VxToolbox_AppExitingUnexpectedlyDialogMessage {
            get {
                return ResourceManager.GetString("VxToolbox_AppExitingUnexpectedlyDialogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vx Monitors XE and VE need to have driver configuration settings. Please go to "Settings" menu and set your driver configuration. Thanks!.
        /// </summary>
        public static string VxToolboxDriverAssignmentWarning {
            get {
                return ResourceManager.GetString("VxToolboxDriverAssignmentWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vx Monitor 2.0 client software.
        /// </summary>
        public static string VxToolboxText {
            get {
                return ResourceManager.GetString("VxToolboxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vx Toolbox.
        /// </summary>
        public static string VxToolboxTitle {
            get {
                return ResourceManager.GetString("VxToolboxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User already exist.
        /// </summary>
        public static string VxUserDuplicateMessage {
            get {
                return ResourceManager.GetString("VxUserDuplicateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add a new user..
        /// </summary>
        public static string VxUserFailedAddErrorMessage {
            get {
                return ResourceManager.GetString("VxUserFailedAddErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to delete a user. Administrator user cannot be deleted..
        /// </summary>
        public static string VxUserFailedDeleteErrorMessage {
            get {
                return ResourceManager.GetString("VxUserFailedDeleteErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New user added successfully..
        /// </summary>
        public static string VxUserNewAddedMessage {
            get {
                return ResourceManager.GetString("VxUserNewAddedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password change failed.
        ///Before setting a new password, users need to enter a valid old password..
        /// </summary>
        public static string VxUserPasswordChangeFailed {
            get {
                return ResourceManager.GetString("VxUserPasswordChangeFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update user role. Administrator user cannot be updated..
        /// </summary>
        public static string VxUserRoleUpdationFailed {
            get {
                return ResourceManager.GetString("VxUserRoleUpdationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User updated successfully..
        /// </summary>
        public static string VxUserUpdatedMessage {
            get {
                return ResourceManager.GetString("VxUserUpdatedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User has failed to update..
        /// </summary>
        public static string VxUserUpdateFailedMessage {
            get {
                return ResourceManager.GetString("VxUserUpdateFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wall.
        /// </summary>
        public static string WallContextMenuHeader {
            get {
                return ResourceManager.GetString("WallContextMenuHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to During the connection my settings should.
        /// </summary>
        public static string WANStreamingPreferenceLabel {
            get {
                return ResourceManager.GetString("WANStreamingPreferenceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Live Buffering.
        /// </summary>
        public static string WANStreamingUseBuffering {
            get {
                return ResourceManager.GetString("WANStreamingUseBuffering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust Video (FPS).
        /// </summary>
        public static string WANStreamingUseDecreasedFramerate {
            get {
                return ResourceManager.GetString("WANStreamingUseDecreasedFramerate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string WarningText {
            get {
                return ResourceManager.GetString("WarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Web Interface page.
        /// </summary>
        public static string WebViewButtonToolTip {
            get {
                return ResourceManager.GetString("WebViewButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When camera...
        /// </summary>
        public static string WhatToActivateLabel {
            get {
                return ResourceManager.GetString("WhatToActivateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If profile...
        /// </summary>
        public static string WhatToRecordLabel {
            get {
                return ResourceManager.GetString("WhatToRecordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What to Record.
        /// </summary>
        public static string WhatToRecordPanelHeader {
            get {
                return ResourceManager.GetString("WhatToRecordPanelHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify the profile to be used when recording.
        /// </summary>
        public static string WhatToRecordTooltip {
            get {
                return ResourceManager.GetString("WhatToRecordTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When to Record.
        /// </summary>
        public static string WhenToRecordPanelHeader {
            get {
                return ResourceManager.GetString("WhenToRecordPanelHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        public static string WidnowsPerformanceSettingsApplyButton {
            get {
                return ResourceManager.GetString("WidnowsPerformanceSettingsApplyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string WindowCloseButtonTooltip {
            get {
                return ResourceManager.GetString("WindowCloseButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximize.
        /// </summary>
        public static string WindowMaximizeButtonTooltip {
            get {
                return ResourceManager.GetString("WindowMaximizeButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize.
        /// </summary>
        public static string WindowMinimizeButtonTooltip {
            get {
                return ResourceManager.GetString("WindowMinimizeButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore.
        /// </summary>
        public static string WindowRestoreButtonTooltip {
            get {
                return ResourceManager.GetString("WindowRestoreButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Indicator.
        /// </summary>
        public static string WindowsPerformanceSettingsHideMessageButton {
            get {
                return ResourceManager.GetString("WindowsPerformanceSettingsHideMessageButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show this message again.
        /// </summary>
        public static string WindowsPerformanceSettingsShowThisMessageAgain {
            get {
                return ResourceManager.GetString("WindowsPerformanceSettingsShowThisMessageAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows Visual Settings are set for optimized system performance. Use Display Optimized Playback setting in control panel to restore original system settings..
        /// </summary>
        public static string WindowsPerformanceSettingsWarning {
            get {
                return ResourceManager.GetString("WindowsPerformanceSettingsWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string WiperOffText {
            get {
                return ResourceManager.GetString("WiperOffText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string WiperOnText {
            get {
                return ResourceManager.GetString("WiperOnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With access to.
        /// </summary>
        public static string WithAccessToLabel {
            get {
                return ResourceManager.GetString("WithAccessToLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit results to date range.
        /// </summary>
        public static string WithinLimitedDateRangeCheckBox {
            get {
                return ResourceManager.GetString("WithinLimitedDateRangeCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace.
        /// </summary>
        public static string Workspace {
            get {
                return ResourceManager.GetString("Workspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category.
        /// </summary>
        public static string WorkspaceCategoryTooltip {
            get {
                return ResourceManager.GetString("WorkspaceCategoryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The workspace &quot;{0}&quot; could not be deleted.  Please try again..
        /// </summary>
        public static string WorkspaceDeleteFailedText {
            get {
                return ResourceManager.GetString("WorkspaceDeleteFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace Delete Failed.
        /// </summary>
        public static string WorkspaceDeleteFailedTitle {
            get {
                return ResourceManager.GetString("WorkspaceDeleteFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace Error.
        /// </summary>
        public static string WorkspaceError {
            get {
                return ResourceManager.GetString("WorkspaceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string WorkspaceFilterTextBoxTooltip {
            get {
                return ResourceManager.GetString("WorkspaceFilterTextBoxTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click on a workspace from the list above to view it.
        ///Click the &quot;Edit&quot; button to edit the workspace..
        /// </summary>
        public static string WorkspaceListDisplayModeHeader {
            get {
                return ResourceManager.GetString("WorkspaceListDisplayModeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This view is in Display Mode..
        /// </summary>
        public static string WorkspaceListDisplayModeInfoText {
            get {
                return ResourceManager.GetString("WorkspaceListDisplayModeInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click the workspace you want to configure from the list above.
        ///Drag &amp; drop cameras, layouts, and maps into the workspace window below
        ///to setup your workspace.
        ///Click the &quot;Save&quot; button to save.
        ///Click the &quot;Cancel&quot; button to cancel changes..
        /// </summary>
        public static string WorkspaceListEditModeHeader {
            get {
                return ResourceManager.GetString("WorkspaceListEditModeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure the workspace above.
        ///Drag &amp; drop cameras, layouts, and maps into the workspace window below to setup your workspace.
        ///If this window doesn&apos;t seem to update, try clicking the &quot;Update&quot; button. If you would like to discard your changes and start over, right mouse click on the workspace in the list and select Discard Temporary Changes..
        /// </summary>
        public static string WorkspaceListEditModeInfoText {
            get {
                return ResourceManager.GetString("WorkspaceListEditModeInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start by creating a new workspace.
        ///Enter a name for the workspace in the field above.
        ///
        ///Press the &quot;Save&quot; button to save..
        /// </summary>
        public static string WorkspaceListEmptyContentModeHeader {
            get {
                return ResourceManager.GetString("WorkspaceListEmptyContentModeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace content will appear here shortly..
        /// </summary>
        public static string WorkspaceListEmptyContentModeInfoText {
            get {
                return ResourceManager.GetString("WorkspaceListEmptyContentModeInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace configuration mode.
        ///Enter a name for the new workspace in the field above.
        ///Drag &amp; drop cameras, layouts, and maps into the workspace window below.
        ///Click the &quot;Save&quot; button to save..
        /// </summary>
        public static string WorkspaceListNewEntityModeHeader {
            get {
                return ResourceManager.GetString("WorkspaceListNewEntityModeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter...
        /// </summary>
        public static string WorkspaceNameFilterHint {
            get {
                return ResourceManager.GetString("WorkspaceNameFilterHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The workspace &quot;{0}&quot; could not be saved.  Please double check your settings and try again..
        /// </summary>
        public static string WorkspaceSaveFailedText {
            get {
                return ResourceManager.GetString("WorkspaceSaveFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace Save Failed.
        /// </summary>
        public static string WorkspaceSaveFailedTitle {
            get {
                return ResourceManager.GetString("WorkspaceSaveFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a workspace to view.
        /// </summary>
        public static string WorkspacesTooltip {
            get {
                return ResourceManager.GetString("WorkspacesTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Workstation.
        /// </summary>
        public static string WorkstationAccountConfirmationWindowTitle {
            get {
                return ResourceManager.GetString("WorkstationAccountConfirmationWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation account could not be created: {0}. Please ensure the site is online and try again..
        /// </summary>
        public static string WorkstationAccountCreationError {
            get {
                return ResourceManager.GetString("WorkstationAccountCreationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create workstation.
        /// </summary>
        public static string WorkstationAccountCreationErrorTitle {
            get {
                return ResourceManager.GetString("WorkstationAccountCreationErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create workstation account.
        /// </summary>
        public static string WorkstationAccountCreationWindowTitle {
            get {
                return ResourceManager.GetString("WorkstationAccountCreationWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect to Site management server..
        /// </summary>
        public static string WorkstationConfigLoginFailedDialogMessage {
            get {
                return ResourceManager.GetString("WorkstationConfigLoginFailedDialogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation already exists..
        /// </summary>
        public static string WorkstationExistingNameValidation {
            get {
                return ResourceManager.GetString("WorkstationExistingNameValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification.
        /// </summary>
        public static string WorkstationIdentificationHeader {
            get {
                return ResourceManager.GetString("WorkstationIdentificationHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation ID.
        /// </summary>
        public static string WorkstationIdHeader {
            get {
                return ResourceManager.GetString("WorkstationIdHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation ID is a unique ID which is used for communicating back and forth with site. Make sure this is unique in the system..
        /// </summary>
        public static string WorkstationIdLabel {
            get {
                return ResourceManager.GetString("WorkstationIdLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The workspace could not be added to your station. Please ensure that the site is online and try again..
        /// </summary>
        public static string WorkstationModeAddDeviceError {
            get {
                return ResourceManager.GetString("WorkstationModeAddDeviceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add workspace.
        /// </summary>
        public static string WorkstationModeAddDeviceErrorTitle {
            get {
                return ResourceManager.GetString("WorkstationModeAddDeviceErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The monitor could not be added to your station. Please ensure that the site is online and try again..
        /// </summary>
        public static string WorkstationModeAddMonitorError {
            get {
                return ResourceManager.GetString("WorkstationModeAddMonitorError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add monitor.
        /// </summary>
        public static string WorkstationModeAddMonitorErrorTitle {
            get {
                return ResourceManager.GetString("WorkstationModeAddMonitorErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating mode.
        /// </summary>
        public static string WorkstationModeDisplayName {
            get {
                return ResourceManager.GetString("WorkstationModeDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode.
        /// </summary>
        public static string WorkstationModeHeader {
            get {
                return ResourceManager.GetString("WorkstationModeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string WorkstationModeNormal {
            get {
                return ResourceManager.GetString("WorkstationModeNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shared Display.
        /// </summary>
        public static string WorkstationModeSharedDisplay {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aspect Ratio.
        /// </summary>
        public static string WorkstationModeSharedDisplayAspectRatioPreferences {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayAspectRatioPreferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse Cells.
        /// </summary>
        public static string WorkstationModeSharedDisplayCollapseSpaceBetweenCells {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayCollapseSpaceBetweenCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log in for device settings access.
        /// </summary>
        public static string WorkstationModeSharedDisplayLoginText {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayLoginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation in shared mode.
        /// </summary>
        public static string WorkstationModeSharedDisplayLoginTitle {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayLoginTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintain.
        /// </summary>
        public static string WorkstationModeSharedDisplayMaintainAspectRatioMode {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayMaintainAspectRatioMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferences.
        /// </summary>
        public static string WorkstationModeSharedDisplayPreferences {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayPreferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string WorkstationModeSharedDisplaySaveButtonText {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplaySaveButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Camera Name.
        /// </summary>
        public static string WorkstationModeSharedDisplayShowCameraName {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayShowCameraName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Title Bar.
        /// </summary>
        public static string WorkstationModeSharedDisplayShowTitleBar {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayShowTitleBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stretch.
        /// </summary>
        public static string WorkstationModeSharedDisplayStretchVideoMode {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayStretchVideoMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By default Workstation 2.0 offers the Standard Mode in which you have full control over all real-time and playback features.
        ///However, in the Shared Display Mode, a similar view will be opened in full screen and separated from the regular Workstation application. It will offer the same real-time and playback features, however, you will offer to configure how your desktop will behave via devices options..
        /// </summary>
        public static string WorkstationModeSharedDisplayTooltipLine1 {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayTooltipLine1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due to the available features, the Shared Display Mode may open more than one view such as playback and split monitors..
        /// </summary>
        public static string WorkstationModeSharedDisplayTooltipLine2 {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayTooltipLine2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected user does not have permission to change device preferences.
        ///Please select a different user with that permission..
        /// </summary>
        public static string WorkstationModeSharedDisplayUserLacksDeviceChangePermission {
            get {
                return ResourceManager.GetString("WorkstationModeSharedDisplayUserLacksDeviceChangePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation name cannot be empty..
        /// </summary>
        public static string WorkstationNameEmptyValidation {
            get {
                return ResourceManager.GetString("WorkstationNameEmptyValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation name.
        /// </summary>
        public static string WorkstationNameLabel {
            get {
                return ResourceManager.GetString("WorkstationNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation Settings.
        /// </summary>
        public static string WorkstationSettingsTitle {
            get {
                return ResourceManager.GetString("WorkstationSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have successfully switched your Workstation to Shared Display Mode!.
        ///
        ///NOTE: If this view does not appear full screen, try bringing up this app (Workstation) and selecting your shared monitor from the &quot;Go To&quot; menu in the top left corner of the app..
        /// </summary>
        public static string WorkstationWarningDlgTextAdmin {
            get {
                return ResourceManager.GetString("WorkstationWarningDlgTextAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have successfully switched your Workstation to Shared Display Mode!.
        ///
        ///Please log in as a user with sufficient permissions to perform device configuration such as:
        ///- Real-Time
        ///- Playback
        ///- Monitors
        ///
        ///NOTE: Your current user does not have sufficient permissions to perform these functions, however you can log in as an administrator user or another user that has the appropriate permissions.
        ///
        ///NOTE: If this view does [rest of string was truncated]&quot;;.
        /// </summary>
        public static string WorkstationWarningDlgTextUser {
            get {
                return ResourceManager.GetString("WorkstationWarningDlgTextUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shared Display Mode!.
        /// </summary>
        public static string WorkstationWarningDlgTitle {
            get {
                return ResourceManager.GetString("WorkstationWarningDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong Way Path.
        /// </summary>
        public static string WrongLocationPathTooltip {
            get {
                return ResourceManager.GetString("WrongLocationPathTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the angle, in degrees, that triggers a Wrong Way alarm..
        /// </summary>
        public static string WrongWayAngleInfoTooltip {
            get {
                return ResourceManager.GetString("WrongWayAngleInfoTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong Way Angle.
        /// </summary>
        public static string WrongWayAngleLabel {
            get {
                return ResourceManager.GetString("WrongWayAngleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawn Wrong Way Path.
        /// </summary>
        public static string WrongWayNewZoneName {
            get {
                return ResourceManager.GetString("WrongWayNewZoneName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string YesButtonContent {
            get {
                return ResourceManager.GetString("YesButtonContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string YesDisconnectDecoders {
            get {
                return ResourceManager.GetString("YesDisconnectDecoders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string YesLabel {
            get {
                return ResourceManager.GetString("YesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Channels Available.
        /// </summary>
        public static string ZeroChannelsCommissioned {
            get {
                return ResourceManager.GetString("ZeroChannelsCommissioned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compressed Archives (*.zip)  |*.zip.
        /// </summary>
        public static string ZipFileFilter {
            get {
                return ResourceManager.GetString("ZipFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please include letters, numbers, spaces, dashes and underscores in your zone name..
        /// </summary>
        public static string ZoneNameValidationContainsInvalidCharacters {
            get {
                return ResourceManager.GetString("ZoneNameValidationContainsInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name already exists in this map..
        /// </summary>
        public static string ZoneNameValidationDuplicate {
            get {
                return ResourceManager.GetString("ZoneNameValidationDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Another zone named: &quot;{0}&quot; already exists..
        /// </summary>
        public static string ZoneNameValidationDuplicateFormat {
            get {
                return ResourceManager.GetString("ZoneNameValidationDuplicateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must enter a name for your zone..
        /// </summary>
        public static string ZoneNameValidationRequired {
            get {
                return ResourceManager.GetString("ZoneNameValidationRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom in.
        /// </summary>
        public static string ZoomInButtonTooltip {
            get {
                return ResourceManager.GetString("ZoomInButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom out.
        /// </summary>
        public static string ZoomOutButtonTooltip {
            get {
                return ResourceManager.GetString("ZoomOutButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to box.
        /// </summary>
        public static string ZoomToBoxButtonTooltip {
            get {
                return ResourceManager.GetString("ZoomToBoxButtonTooltip", resourceCulture);
            }
        }
    }
}
