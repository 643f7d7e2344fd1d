using System.Configuration;

namespace briraTec
{
    /// <summary>
    /// General tab settings, stored per user. Defaults are the Options designer's.
    /// </summary>
    public class GeneralSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Under Mono, Reset() resets nothing until a value has been loaded, so one is read here:
        /// Options.Reset() must also work on a window that was never shown.
        /// </summary>
        public GeneralSettings()
        {
            _ = Port;
        }

        [UserScopedSetting]
        [DefaultSettingValue("58627")]
        public int Port
        {
            get { return (int)this["Port"]; }
            set { this["Port"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TCP
        {
            get { return (bool)this["TCP"]; }
            set { this["TCP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UDP
        {
            get { return (bool)this["UDP"]; }
            set { this["UDP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Keystrokes
        {
            get { return (bool)this["Keystrokes"]; }
            set { this["Keystrokes"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Clipboard
        {
            get { return (bool)this["Clipboard"]; }
            set { this["Clipboard"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Log
        {
            get { return (bool)this["Log"]; }
            set { this["Log"] = value; }
        }
    }
}
