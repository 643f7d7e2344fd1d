using System.Configuration;

namespace briraTec
{
    /// <summary>
    /// Clipboard tab settings, stored per user. ctrlChar holds one flag per control character
    /// code and is null until saved, which Options shows as every code checked.
    /// </summary>
    public class ClipboardSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Under Mono, Reset() resets nothing until a value has been loaded, so one is read here:
        /// Options.Reset() must also work on a window that was never shown.
        /// </summary>
        public ClipboardSettings()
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
        [DefaultSettingValue("10")]
        public int intercharDelay
        {
            get { return (int)this["intercharDelay"]; }
            set { this["intercharDelay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int postPasteDelay
        {
            get { return (int)this["postPasteDelay"]; }
            set { this["postPasteDelay"] = value; }
        }

        [UserScopedSetting]
        public bool[] ctrlChar
        {
            get { return (bool[])this["ctrlChar"]; }
            set { this["ctrlChar"] = value; }
        }
    }
}
