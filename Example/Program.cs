namespace Example
{
    using System;
    using FensaVia;
    using FensaVia.Configuration;

    /// <summary>
    /// Shows the FensaVia library's jobs: settings, mixed-type math and date conversions.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints the settings of the section that App.config names, four computations and a time
        /// converted both ways.
        /// </summary>
        public static void Main()
        {
            foreach (string name in new[] { "ServiceName", "Timeout", "timeout" })
            {
                Console.WriteLine("Setting {0} = {1}", name, ConfigurationManager.AppSettings[name]);
            }

            Console.WriteLine("Add(3, 0.75) = {0}", FensaVia.Math.Add(3, 0.75));
            Console.WriteLine("Subtract(10.5, 4) = {0}", FensaVia.Math.Subtract(10.5, 4));
            Console.WriteLine("Multiple(2.5m, 3L) = {0}", FensaVia.Math.Multiple(2.5m, 3L));
            Console.WriteLine("Divide(7L, 2.0) = {0}", FensaVia.Math.Divide(7L, 2.0));

            DateTime? universal = new DateTime(2024, 7, 1, 12, 0, 0, DateTimeKind.Utc);
            DateTime? local = universal.ConvertToLocalTime();
            Console.WriteLine("{0:u} UTC is {1} local, and back {2:u}", universal, local, local.ConvertToUniversalTime());
        }
    }
}
