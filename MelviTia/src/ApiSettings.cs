/*
 * Typed access to the add-in's configuration through ApplicationSettingsBase. The
 * application-scoped values are read-only strings that take the defaults in their attributes
 * unless the configuration overrides them. The two user-scoped values, the signed-in account and
 * the chosen default dial-in number, can be set. They reach the user's configuration only when
 * Save is called. All callers share the one instance exposed as Default; the settings dialog reads
 * its service URIs and keys from it and writes the account and default number back.
 */
namespace OutlookPlugin
{
    using AppsApiWrapper;

    /// <summary>
    /// The add-in's settings. Application settings come from the add-in's defaults; the signed-in
    /// account and its default dial-in number are user settings, kept with Save().
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class ApiSettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that access to its values is synchronized across
        /// threads. Every caller of Default gets this same object, so a value set by one caller is
        /// seen by all, even before Save.
        /// </summary>
        private static ApiSettings defaultInstance = ((ApiSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ApiSettings())));

        public static ApiSettings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BrameTor")]
        public string FC_Brand
        {
            // Each getter looks its value up by a name that must match the property name exactly;
            // ApplicationSettingsBase finds settings properties by that name.
            get { return ((string)(this["FC_Brand"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/Help")]
        public string FC_HelpUri
        {
            get { return ((string)(this["FC_HelpUri"])); }
        }

        /// <summary>
        /// The #PHONE# and #ACCODE# tokens in these templates are plain text as far as this class
        /// goes; nothing here replaces them.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Conference Call #PHONE#")]
        public string FC_SubjectTemplate
        {
            get { return ((string)(this["FC_SubjectTemplate"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#PHONE#, access code #ACCODE#")]
        public string FC_LocationTemplate
        {
            get { return ((string)(this["FC_LocationTemplate"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Please join the conference call.\r\nDial-in number: #PHONE#\r\nAccess code: #ACCODE#")]
        public string FC_BodyTemplate
        {
            get { return ((string)(this["FC_BodyTemplate"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/SecureService")]
        public string FC_SecureService
        {
            get { return ((string)(this["FC_SecureService"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/StandardService")]
        public string FC_StandardService
        {
            get { return ((string)(this["FC_StandardService"])); }
        }

        /// <summary>
        /// Both key defaults are empty strings, and the settings dialog passes them unchanged to
        /// the Api constructor.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FC_LicenseKey
        {
            get { return ((string)(this["FC_LicenseKey"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FC_ProtectedKey
        {
            get { return ((string)(this["FC_ProtectedKey"])); }
        }

        /// <summary>
        /// User-scoped and settable. Setting a value changes only the in-memory copy, and the
        /// dialog calls Save right after each change to keep it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public DialInNumber FC_DefaultDIN
        {
            get { return ((DialInNumber)(this["FC_DefaultDIN"])); }
            set { this["FC_DefaultDIN"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public GetAccountResponse FC_AccountInfo
        {
            get { return ((GetAccountResponse)(this["FC_AccountInfo"])); }
            set { this["FC_AccountInfo"] = value; }
        }
    }
}
