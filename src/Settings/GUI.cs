/*
 * Typed access to user-scoped settings that the list views keep, read and written through the
 * ApplicationSettingsBase indexer under each setting's name. One shared instance is exposed as
 * Default. A value set here changes only in memory until Save is called on that instance.
 */
namespace ElbeRel.Settings
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class GUI : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper that locks each access to a setting, so all threads share
        /// this one instance.
        /// </summary>
        private static GUI defaultInstance = ((GUI)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new GUI())));

        public static GUI Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The last date range of the supply list; null until the list saves one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ReportDateRange SupplyListDateRange
        {
            get
            {
                return ((ReportDateRange)(this["SupplyListDateRange"]));
            }
            set
            {
                // Assigning a new object is what marks the setting as changed for a later Save.
                this["SupplyListDateRange"] = value;
            }
        }

        /// <summary>
        /// No SettingsSerializeAs is given here, so the default format applies, unlike
        /// SupplyListDateRange, which is written as XML.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.SelectionRange ReturnPackListDateRange
        {
            get
            {
                return ((global::System.Windows.Forms.SelectionRange)(this["ReturnPackListDateRange"]));
            }
            set
            {
                this["ReturnPackListDateRange"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.SelectionRange OtherVisitListDateRange
        {
            get
            {
                return ((global::System.Windows.Forms.SelectionRange)(this["OtherVisitListDateRange"]));
            }
            set
            {
                this["OtherVisitListDateRange"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection ReturnPackListDataGridViewFormColumns
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["ReturnPackListDataGridViewFormColumns"]));
            }
            set
            {
                this["ReturnPackListDataGridViewFormColumns"] = value;
            }
        }
    }

    /// <summary>
    /// A date range kept in the settings as XML.
    /// </summary>
    public class ReportDateRange
    {
        /// <summary>
        /// A public parameterless class with public get/set properties is what XmlSerializer needs
        /// to write Start and End and read them back.
        /// </summary>
        public global::System.DateTime Start { get; set; }
        public global::System.DateTime End { get; set; }
    }
}
