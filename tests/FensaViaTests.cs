/*
 * Tests the FensaVia library through its public surface: the settings section handler, arithmetic
 * on mixed operand types, and conversion of nullable dates. Section rules are checked by giving
 * XML straight to the handler through ReadSection, while the AppSettings test reads the settings
 * that the test host supplies.
 */
namespace Tests
{
    using System;
    using ConfigurationErrorsException = System.Configuration.ConfigurationErrorsException;
    using System.Xml;
    using FensaVia.Configuration;
    using Xunit;
    using FensaMath = FensaVia.Math;

    /// <summary>
    /// The FensaVia library's jobs, through its public surface, and the rules they rest on.
    /// </summary>
    public class FensaViaTests
    {
        /// <summary>
        /// Parses an XML fragment as a settings section by calling the handler directly, with no
        /// parent object and no configuration context, so no configuration file is involved.
        /// </summary>
        private static object ReadSection(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return new RalrovikSettingsSectionHandler().Create(null, null, document.DocumentElement);
        }

        [Fact]
        public void AppSettingsReadsTheEnvironmentSection()
        {
            Assert.Equal("hello", ConfigurationManager.AppSettings["Greeting"]);
            // A name that is not defined is expected to give an empty string, not null.
            Assert.Equal(string.Empty, ConfigurationManager.AppSettings["Missing"]);
        }

        [Fact]
        public void EmptySettingNameIsRejected()
        {
            ConfigurationErrorsException error = Assert.Throws<ConfigurationErrorsException>(
                () => ReadSection("<Test><setting name=\"\" value=\"x\" /></Test>"));
            Assert.StartsWith("A setting must have a name.", error.Message);
        }

        [Fact]
        public void NamesThatDifferOnlyInCaseAreOneSetting()
        {
            // Lookup ignores case, so a setting declared as Timeout is found under TIMEOUT.
            RalrovikSettingsSection section = (RalrovikSettingsSection)ReadSection(
                "<Test><setting name=\"Timeout\" value=\"30\" /></Test>");
            Assert.Equal("30", section.AppSettings["TIMEOUT"]);

            // Two declarations that differ only in case are one name, so the second one is
            // expected to throw instead of replacing the first.
            Assert.Throws<ArgumentException>(() => ReadSection(
                "<Test><setting name=\"Timeout\" value=\"30\" /><setting name=\"TIMEOUT\" value=\"40\" /></Test>"));
        }

        [Fact]
        public void MathWorksOnMixedTypesInTheFirstOperandsType()
        {
            // Each result takes the first operand's type: decimal 3 plus float 0.5 gives decimal
            // 3.5, and float 5 over int 2 gives float 2.5, not the integer 2.
            Assert.Equal(3.5m, FensaMath.Add(3m, 0.5f));
            Assert.Equal(7.5, FensaMath.Subtract(10.0, 2.5m));
            Assert.Equal(12L, FensaMath.Multiple(4L, (short)3));
            Assert.Equal(2.5f, FensaMath.Divide(5f, 2));
        }

        [Fact]
        public void IntegerResultsAreTruncatedTowardZero()
        {
            // 1 + 2.7 = 3.7 becomes the int 3, not 4, and -7 / 2 = -3.5 becomes -3, not -4.
            Assert.Equal(3, FensaMath.Add(1, 2.7));
            Assert.Equal(-3, FensaMath.Divide(-7, 2));
        }

        [Fact]
        public void NonNumericOperandIsNamed()
        {
            ArgumentException first = Assert.Throws<ArgumentException>(() => FensaMath.Add("1", 2));
            Assert.Equal("operand1", first.ParamName);
            Assert.StartsWith("The operand must be of a numeric type.", first.Message);

            // A byte operand is expected to be rejected, and the exception names the second
            // parameter.
            ArgumentException second = Assert.Throws<ArgumentException>(() => FensaMath.Add(1, (byte)2));
            Assert.Equal("operand2", second.ParamName);
        }

        [Fact]
        public void UnsignedResultBelowZeroOverflows()
        {
            // 2 - 5 = -3 cannot be held in uint, the first operand's type, so an exception is
            // expected instead of a wrapped value.
            Assert.Throws<OverflowException>(() => FensaMath.Subtract(2u, 5));
        }

        [Fact]
        public void DivisionByZeroThrows()
        {
            // Plain double division by 0.0 would give infinity, but this call is expected to
            // throw.
            Assert.Throws<DivideByZeroException>(() => FensaMath.Divide(1, 0.0));
        }

        [Fact]
        public void DatesConvertBothWays()
        {
            DateTime? universal = new DateTime(2020, 6, 1, 12, 0, 0, DateTimeKind.Utc);
            DateTime? local = FensaVia.Extensions.ConvertToLocalTime(universal);

            Assert.Equal(DateTimeKind.Local, local.Value.Kind);
            // The round trip must give back the starting UTC value.
            Assert.Equal(universal, FensaVia.Extensions.ConvertToUniversalTime(local));
        }

        [Fact]
        public void NullDatesPassThrough()
        {
            Assert.Null(FensaVia.Extensions.ConvertToLocalTime(null));
            Assert.Null(FensaVia.Extensions.ConvertToUniversalTime(null));
        }
    }
}
