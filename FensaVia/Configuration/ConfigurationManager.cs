namespace FensaVia.Configuration
{
    using System;
    using System.Configuration;
    
    /// <summary>
    /// Implements the ConfigurationManager bits for our application. This works essentially the same as the .NET 2.0
    /// ConfigurationManager class, with an "Environment" setting that selects the section to read.
    /// </summary>
    public static class ConfigurationManager
    {
        /// <summary>
        /// A collection of custom settings.
        /// </summary>
        public static StringDictionary AppSettings
        {
            // Delegates to the cached section, so the first access reads the configuration file
            // and can throw if the environment section is missing.
            get { return Settings.AppSettings; }
        }

        /// <summary>
        /// Cache the configuration settings.
        /// </summary>
        /// <remarks>
        /// In most cases we only want to read the configuration once (so that we don't waste memory,
        /// and so that services have to be restarted to get new settings). The active applicarion
        /// configuration exposes an <code>Environment</code> app setting, which names the section that
        /// <see cref="System.Configuration.ConfigurationManager"/> reads for us.
        /// </remarks>
        private static RalrovikSettingsSection Settings
        {
            get 
            {
                // The section is read once and reused for the life of the process; later edits to
                // the file take effect only after a restart. The check is not locked, so
                // concurrent first calls may each read the section.
                if (sect == null)
                {
                    // The Environment setting tells us which section to read from.
                    string section = System.Configuration.ConfigurationManager.AppSettings["Environment"];
                    // Get the section.
                    sect = (RalrovikSettingsSection)System.Configuration.ConfigurationManager.GetSection(section);

                    // GetSection returns null when no section has the name held in the Environment
                    // setting, and the cast turns any other section type into an
                    // InvalidCastException.
                    if (sect == null)
                    {
                        throw new ConfigurationErrorsException(
                            String.Format("Configuration section not found: {0}", section));
                    }
                }

                return sect;
            }
        }

        /// <summary>
        /// Null until the first read; it stays null if that read throws, so the next access tries
        /// again.
        /// </summary>
        private static RalrovikSettingsSection sect;
    }
}
