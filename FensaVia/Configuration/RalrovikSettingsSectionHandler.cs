namespace FensaVia.Configuration
{
    using System.Xml;
    using System.Configuration;
    using FensaVia.Properties;
    
    /// <summary>
    /// Reads custom configuration sections from the app.config file.
    /// </summary>
    /// <remarks>
    /// This is basically a pluggable component of .NET's ConfigurationManager.
    /// </remarks>
    public sealed class RalrovikSettingsSectionHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler Members

        /// <summary>
        /// Reads application settings as defined in custom sections from
        /// the active application (service) configuration file.
        /// </summary>
        /// <param name="parent">Not used.</param>
        /// <param name="configContext">Not used.</param>
        /// <param name="section">The XML node representing the current section in the app.config file.</param>
        /// <returns>A derivative of the <see cref="ConfigurationSection"/> class.</returns>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // With no section node the result stays null, which the settings cache reports as a
            // missing section.
            RalrovikSettingsSection result = null;

            if (section != null)
            {
                result = new RalrovikSettingsSection();
                RalrovikSettingsSectionHandler.ReadSimpleSettings(result, section);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Parses the XML representation of application settings defined in the active application
        /// config into a StringDictionary.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="section"></param>
        private static void ReadSimpleSettings(RalrovikSettingsSection result, XmlNode section)
        {
            // Initialize the dictionary that will hold the section's app settings.
            StringDictionary appSettings = new StringDictionary();
            // The dictionary is attached before parsing, so a throw partway through leaves a
            // section holding only the settings read so far.
            result.AppSettings = appSettings;

            string name, value;

            // Only direct child elements named "setting" are read; other children and attributes
            // are ignored.
            foreach (XmlElement element in section.SelectNodes("setting"))
            {
                // A setting element without a name or value attribute fails here with a
                // NullReferenceException before the name check runs.
                name = element.Attributes["name"].Value;
                value = element.Attributes["value"].Value;

                // Catches an empty name attribute; the element is passed so the error can report
                // where it occurred.
                if (string.IsNullOrEmpty(name))
                {
                    throw new ConfigurationErrorsException(
                        Resources.SettingNameRequired,
                        element
                        );
                }

                // Add throws on a duplicate name, and names that differ only in case count as
                // duplicates.
                appSettings.Add(name, value);
            }
        }
    }
}
