/*
 * Stores the user's own call sign and grid, both empty by default, and the UDP port, 2242 by
 * default, as user-scoped settings. All of them are reached through one shared instance.
 */
namespace JS8Map3.Properties
{
    /// <summary>
    /// The user's saved settings: own call and grid, and the UDP port the listener is started on.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes through Default are
        /// thread-safe.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string UserCallsign
        {
            // The indexer returns the saved value, or the attribute's default when nothing has
            // been saved, and the cast matches the declared type.
            get { return (string)this["UserCallsign"]; }
            set { this["UserCallsign"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string UserGrid
        {
            get { return (string)this["UserGrid"]; }
            set { this["UserGrid"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("2242")]
        public int PortSetting
        {
            get { return (int)this["PortSetting"]; }
            set { this["PortSetting"] = value; }
        }
    }
}
