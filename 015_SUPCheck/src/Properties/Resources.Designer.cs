namespace SUPCheck.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SUPCheck.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to exit?
        /// </summary>
        internal static string strAreYouSureText {
            get {
                return ResourceManager.GetString("strAreYouSureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exiting now cancels the upgrade of the core server.
        /// </summary>
        internal static string strCancelCoreLogin {
            get {
                return ResourceManager.GetString("strCancelCoreLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exiting now cancels the upgrade of the server.
        /// </summary>
        internal static string strCancelProLogin {
            get {
                return ResourceManager.GetString("strCancelProLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit
        /// </summary>
        internal static string strExitButtonText {
            get {
                return ResourceManager.GetString("strExitButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user name or password is not valid, or the user is not an administrator of the server.
        /// </summary>
        internal static string strInvalidCredentials {
            get {
                return ResourceManager.GetString("strInvalidCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login
        /// </summary>
        internal static string strLoginText {
            get {
                return ResourceManager.GetString("strLoginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a user name and a password.
        /// </summary>
        internal static string strPleaseEnterAUserNameAndOrPassword {
            get {
                return ResourceManager.GetString("strPleaseEnterAUserNameAndOrPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return to login
        /// </summary>
        internal static string strReturnToLoginText {
            get {
                return ResourceManager.GetString("strReturnToLoginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid Software Upgrade Plan was found on the server, or it has expired. Renew the plan before you upgrade.
        /// </summary>
        internal static string strSupLicenseExpiredText {
            get {
                return ResourceManager.GetString("strSupLicenseExpiredText", resourceCulture);
            }
        }
    }
}
