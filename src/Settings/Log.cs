/*
 * Generated user-scoped settings for logging: a file path and a size, both strings that default to
 * empty and are saved per user.
 */
namespace ElbeRel.Settings
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class LOG : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that Default can be shared across threads.
        /// </summary>
        private static LOG defaultInstance = ((LOG)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LOG())));

        public static LOG Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FPath
        {
            get
            {
                // Values live in the base class's property bag under the property name; the
                // indexer returns object, so a cast is needed.
                return ((string)(this["FPath"]));
            }
            set
            {
                this["FPath"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogSize {
            get {
                return ((string)(this["LogSize"]));
            }
            set {
                this["LogSize"] = value;
            }
        }
    }
}
