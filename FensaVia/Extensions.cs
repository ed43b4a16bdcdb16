namespace FensaVia
{
    using System;

    /// <summary>
    /// Provides methods that extend basic types.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Converts an instance of System.DateTime from the universal time to the
        /// equivalent local time.
        /// </summary>
        /// <param name="value">DateTime value in universal time.</param>
        /// <returns>The local DateTime time equivalent to the specified universal DateTime time.</returns>
        public static DateTime? ConvertToLocalTime(this DateTime? value)
        {
            // A null input passes through as null instead of throwing. ToLocalTime leaves a value
            // already marked Local unchanged and treats Unspecified as universal.
            return value != null ? value.Value.ToLocalTime() : (DateTime?)null;
        }

        /// <summary>
        ///  Converts an instance of System.DateTime from the local time to the
        ///  equivalent universal time.
        /// </summary>
        /// <param name="value">DateTime value in local time.</param>
        /// <returns> The universal DateTime time equivalent to the specified local DateTime time.</returns>
        public static DateTime? ConvertToUniversalTime(this DateTime? value)
        {
            // A null input passes through as null. ToUniversalTime leaves a value already marked
            // Utc unchanged and treats Unspecified as local.
            return value != null ? value.Value.ToUniversalTime() : (DateTime?)null;
        }
    }
}
