namespace Prilelix.WebBrowserEx.Properties {
    /// <summary>
    ///   Designer-created class to control default globalization behaviour of strings.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Prilelix.WebBrowserEx.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string ActionCategory {
            get {
                return ResourceManager.GetString("ActionCategory", resourceCulture);
            }
        }
        internal static string AppearanceCategory {
            get {
                return ResourceManager.GetString("AppearanceCategory", resourceCulture);
            }
        }
        internal static string BehaviorCategory {
            get {
                return ResourceManager.GetString("BehaviorCategory", resourceCulture);
            }
        }
        internal static string PropertyChangedCategory {
            get {
                return ResourceManager.GetString("PropertyChangedCategory", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_ActivateOnClientHitOnly {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_ActivateOnClientHitOnly", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_BrowseOpenNewWindow {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_BrowseOpenNewWindow", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_CodepageLinkedFonts {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_CodepageLinkedFonts", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_Dialog {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_Dialog", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DisableEditNSFixup {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DisableEditNSFixup", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DisableHelpMenu {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DisableHelpMenu", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DisableOffscreen {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DisableOffscreen", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DisableScriptInactive {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DisableScriptInactive", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DisableUntrustedProtocol {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DisableUntrustedProtocol", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DisableUTF8Encoding {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DisableUTF8Encoding", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_DivBlockDefault {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_DivBlockDefault", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_EnableActiveXInactivateMode {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_EnableActiveXInactivateMode", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_EnableFormsAutoComplete {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_EnableFormsAutoComplete", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_EnableInPlaceNavigation {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_EnableInPlaceNavigation", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_EnableRedirectNotification {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_EnableRedirectNotification", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_EnableUTF8Encoding {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_EnableUTF8Encoding", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_FlatScrollbars {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_FlatScrollbars", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_HostNavigates {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_HostNavigates", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_ImeEnableReconversion {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_ImeEnableReconversion", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_LocalMachineAccessCheck {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_LocalMachineAccessCheck", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_No3DBorder {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_No3DBorder", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_No3DOuterBorder {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_No3DOuterBorder", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_NoPics {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_NoPics", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_NoScrollBars {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_NoScrollBars", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_NoTheme {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_NoTheme", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_OverrideBehaviorFactory {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_OverrideBehaviorFactory", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_Theme {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_Theme", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_UseWindowedSelectControl {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_UseWindowedSelectControl", resourceCulture);
            }
        }
        internal static string WebBrowserCapabilities_ValueDescription_UseWindowlessSelectControl {
            get {
                return ResourceManager.GetString("WebBrowserCapabilities_ValueDescription_UseWindowlessSelectControl", resourceCulture);
            }
        }
        internal static string WebBrowserClientToHostWindowDescription {
            get {
                return ResourceManager.GetString("WebBrowserClientToHostWindowDescription", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_Default {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_Default", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_DisableUTF8Encoding {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_DisableUTF8Encoding", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_DownloadImages {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_DownloadImages", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_EnableUTF8Encoding {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_EnableUTF8Encoding", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_ForceOffline {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_ForceOffline", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoActiveXDownload {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoActiveXDownload", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoActiveXRun {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoActiveXRun", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoBehaviours {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoBehaviours", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoClientPull {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoClientPull", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoFrameDownload {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoFrameDownload", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoMetaCharSets {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoMetaCharSets", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_NoScripts {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_NoScripts", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_OfflineIfNotConnected {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_OfflineIfNotConnected", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_PlayBackgroundSounds {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_PlayBackgroundSounds", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_PlayVideos {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_PlayVideos", resourceCulture);
            }
        }
        internal static string WebBrowserDownloadControlOptions_ValueDescription_Resynchronize {
            get {
                return ResourceManager.GetString("WebBrowserDownloadControlOptions_ValueDescription_Resynchronize", resourceCulture);
            }
        }
        internal static string WebBrowserEx_Description {
            get {
                return ResourceManager.GetString("WebBrowserEx_Description", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_DocumentCompleted {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_DocumentCompleted", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_Downloaded {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_Downloaded", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_Downloading {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_Downloading", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_DownloadingFile {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_DownloadingFile", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_FullScreenModeChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_FullScreenModeChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_Navigated {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_Navigated", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_NavigateError {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_NavigateError", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_Navigating {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_Navigating", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_NewWindow {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_NewWindow", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_PrintTemplateCreated {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_PrintTemplateCreated", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_PrintTemplateDestroyed {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_PrintTemplateDestroyed", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_PrivacyImpactedChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_PrivacyImpactedChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_PropertyChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_PropertyChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_ScriptError {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_ScriptError", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_ShowHelp {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_ShowHelp", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_ShowMenuBarChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_ShowMenuBarChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_ShowMessage {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_ShowMessage", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_ShowToolBarChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_ShowToolBarChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_StatusTextChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_StatusTextChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_TheaterModeChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_TheaterModeChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_TranslateUrl {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_TranslateUrl", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_WindowClosed {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_WindowClosed", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_WindowClosing {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_WindowClosing", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_WindowHeightChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_WindowHeightChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_WindowLeftChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_WindowLeftChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_WindowTopChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_WindowTopChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_EventDescription_WindowWidthChanged {
            get {
                return ResourceManager.GetString("WebBrowserEx_EventDescription_WindowWidthChanged", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_FullScreenMode {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_FullScreenMode", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_No3DBorder {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_No3DBorder", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_No3DOuterBorder {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_No3DOuterBorder", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_RegisterAsBrowser {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_RegisterAsBrowser", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_ShowAddressBar {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_ShowAddressBar", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_ShowMenuBar {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_ShowMenuBar", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_ShowStatusBar {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_ShowStatusBar", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_ShowToolBar {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_ShowToolBar", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_TheaterMode {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_TheaterMode", resourceCulture);
            }
        }
        internal static string WebBrowserEx_PropertyDescription_UserAgent {
            get {
                return ResourceManager.GetString("WebBrowserEx_PropertyDescription_UserAgent", resourceCulture);
            }
        }
    }
}
