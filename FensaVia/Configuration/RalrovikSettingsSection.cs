namespace FensaVia.Configuration
{
    using System.Configuration;

    /// <summary>
    /// Handles user-defined configuration sections.
    /// </summary>
    public sealed class RalrovikSettingsSection : ConfigurationSection
    {
        /// <summary>
        /// Stays null unless the section handler fills it in while parsing.
        /// </summary>
        private StringDictionary appSettings;

        /// <summary>
        /// Gets the collection of custom configuration settings defined in the active
        /// application configuration file.
        /// </summary>
        public StringDictionary AppSettings
        {
            get { return this.appSettings; }
            // Internal so that only code in this assembly, such as the section handler, can
            // replace the dictionary.
            internal set { this.appSettings = value; }
        }

    }
}
