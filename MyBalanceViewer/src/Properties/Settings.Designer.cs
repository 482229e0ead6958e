using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MyBalance.Viewer.Properties {
    [CompilerGenerated()]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Checked")]
        public CheckState MinimizeToTray {
            get {
                return ((CheckState)(this["MinimizeToTray"]));
            }
            set {
                this["MinimizeToTray"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [DebuggerNonUserCode()]
        public string Config {
            get {
                return ((string)(this["Config"]));
            }
            set {
                this["Config"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("2000")]
        public int TrayTimeout {
            get {
                return ((int)(this["TrayTimeout"]));
            }
            set {
                this["TrayTimeout"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Unchecked")]
        public CheckState AutoStart {
            get {
                return ((CheckState)(this["AutoStart"]));
            }
            set {
                this["AutoStart"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DebuggerNonUserCode()]
        public string Version {
            get {
                return ((string)(this["Version"]));
            }
            set {
                this["Version"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Unchecked")]
        public CheckState HourlyRefresh {
            get {
                return ((CheckState)(this["HourlyRefresh"]));
            }
            set {
                this["HourlyRefresh"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool LoggingOn {
            get {
                return ((bool)(this["LoggingOn"]));
            }
            set {
                this["LoggingOn"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("601, 212")]
        public Size WindowSize {
            get {
                return ((Size)(this["WindowSize"]));
            }
            set {
                this["WindowSize"] = value;
            }
        }
    }
}
