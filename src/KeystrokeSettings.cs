using System.Configuration;

namespace briraTec
{
    /// <summary>
    /// Keystrokes tab settings, stored per user. keymapChar and keymapKey are parallel arrays,
    /// null when no keymap has been saved.
    /// </summary>
    public class KeystrokeSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Under Mono, Reset() resets nothing until a value has been loaded, so one is read here:
        /// Options.Reset() must also work on a window that was never shown.
        /// </summary>
        public KeystrokeSettings()
        {
            _ = intercharDelay;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool allowEscapeChars
        {
            get { return (bool)this["allowEscapeChars"]; }
            set { this["allowEscapeChars"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int intercharDelay
        {
            get { return (int)this["intercharDelay"]; }
            set { this["intercharDelay"] = value; }
        }

        [UserScopedSetting]
        public int[] keymapChar
        {
            get { return (int[])this["keymapChar"]; }
            set { this["keymapChar"] = value; }
        }

        [UserScopedSetting]
        public int[] keymapKey
        {
            get { return (int[])this["keymapKey"]; }
            set { this["keymapKey"] = value; }
        }
    }
}
