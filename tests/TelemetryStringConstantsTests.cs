/*
 * Reads every public static field of TelemetryStringConstants by reflection and asserts that no
 * two share a value, so each event name stays distinct.
 */
using System.Linq;
using System.Reflection;
using MinoDor.Model;
using Xunit;

namespace MinoDor.Tests
{
    public class TelemetryStringConstantsTests
    {
        [Fact]
        public void EveryEventName_IsRecordedUnderItsOwnValue()
        {
            var values = typeof(TelemetryStringConstants).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(field => (string)field.GetRawConstantValue()).ToList();

            Assert.Equal(values.Count, values.Distinct().Count());
        }
    }
}
