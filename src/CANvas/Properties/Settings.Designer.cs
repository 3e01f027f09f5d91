namespace CANvas.Properties
{
    /// <summary>
    /// Names of the files the program keeps its settings and lists in; the defaults here apply
    /// when App.config does not set them.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CANvasSettings.xml")]
        public string CANvasSettingsFile
        {
            get
            {
                return ((string)(this["CANvasSettingsFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MonitorModeSettings.xml")]
        public string MonitorModeSettingsFile
        {
            get
            {
                return ((string)(this["MonitorModeSettingsFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MonitorModeConversionRules.xml")]
        public string MonitorModeConversionFile
        {
            get
            {
                return ((string)(this["MonitorModeConversionFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MonitorModeConvertedFiles.txt")]
        public string MonitorModeConvertedFiles
        {
            get
            {
                return ((string)(this["MonitorModeConvertedFiles"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConvertOptions.xml")]
        public string ConvertOptionFile
        {
            get
            {
                return ((string)(this["ConvertOptionFile"]));
            }
        }
    }
}
