namespace FensaVia.Configuration
{
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// This class is a string-to-string dictionary, similar to System.Collections.Specialized.StringDictionary.
    /// It is very similar to the Dictionary&lt;string, string&gt; class,
    /// but key comparison is case-insensitive.
    /// </summary>
    [Serializable]
    public sealed class StringDictionary : Dictionary<string, string>
    {
        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public StringDictionary()
            : base(StringComparer.InvariantCultureIgnoreCase)
        {
        }

        /// <summary>
        /// Gets or sets a value in this dictionary. Setting a value will create a new, or replace an existing
        /// value. Getting a value will return string.Empty if the key does not exist.
        /// </summary>
        /// <param name="key">The key of the value to retrieve.</param>
        /// <returns>The value of the corresponding key.</returns>
        public new string this[string key]
        {
            get
            {
                // A missing key yields string.Empty rather than the KeyNotFoundException of the
                // base indexer, so callers cannot tell a missing key from an empty value.
                if (!this.ContainsKey(key))
                {
                    return string.Empty;
                }

                // The lookup ignores case under the invariant culture, so "Timeout" and "TIMEOUT"
                // find the same entry.
                return base[key];
            }
            set
            {
                // Setting an existing key, in any casing, replaces its value instead of adding a
                // second entry.
                base[key] = value;
            }
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private StringDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
