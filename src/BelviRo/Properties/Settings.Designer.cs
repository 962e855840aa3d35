//------------------------------------------------------------------------------
// Strongly typed access to the settings in Settings.settings (defaults below; user-scoped
// values are saved per user by Save()).
//------------------------------------------------------------------------------

namespace BelviRo.Properties {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection ConnectHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ConnectHistory"]));
            }
            set {
                this["ConnectHistory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Control")]
        public global::System.Drawing.Color ThemeBgrColor {
            get {
                return ((global::System.Drawing.Color)(this["ThemeBgrColor"]));
            }
            set {
                this["ThemeBgrColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AV1_Version {
            get {
                return ((string)(this["AV1_Version"]));
            }
            set {
                this["AV1_Version"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AV1_URL {
            get {
                return ((string)(this["AV1_URL"]));
            }
            set {
                this["AV1_URL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AV1_Message {
            get {
                return ((string)(this["AV1_Message"]));
            }
            set {
                this["AV1_Message"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AV2_Version {
            get {
                return ((string)(this["AV2_Version"]));
            }
            set {
                this["AV2_Version"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AV2_URL {
            get {
                return ((string)(this["AV2_URL"]));
            }
            set {
                this["AV2_URL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AV2_Message {
            get {
                return ((string)(this["AV2_Message"]));
            }
            set {
                this["AV2_Message"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseStateKod {
            get {
                return ((string)(this["LicenseStateKod"]));
            }
            set {
                this["LicenseStateKod"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseStateMsg {
            get {
                return ((string)(this["LicenseStateMsg"]));
            }
            set {
                this["LicenseStateMsg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseStateDue {
            get {
                return ((string)(this["LicenseStateDue"]));
            }
            set {
                this["LicenseStateDue"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/ssdb/")]
        public string BelviRo_com_SSDB_url {
            get {
                return ((string)(this["BelviRo_com_SSDB_url"]));
            }
            set {
                this["BelviRo_com_SSDB_url"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/SnLService.asmx")]
        public string BelviRo_com_norreno_SnLService {
            get {
                return ((string)(this["BelviRo_com_norreno_SnLService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SYS.X_$KRBMSFT")]
        public string X_KRBMSFT_View_Name {
            get {
                return ((string)(this["X_KRBMSFT_View_Name"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11.2.0.1.0")]
        public string DefaultDBVersion {
            get {
                return ((string)(this["DefaultDBVersion"]));
            }
        }
    }
}
