using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using WpfElraRiaDemo.DataObjects;

namespace WpfElraRiaDemo.Tests
{
    public class EquipmentTypeTests
    {
        [Fact]
        public void TypesRunInIdOrderAndNameTheSheetsTheExportConverts()
        {
            var types = EquipmentTypeData.GetEqTypes();

            // The window indexes filters and result groups by Id - 1.
            Assert.Equal(Enumerable.Range(1, 17).Select(i => i.ToString()), types.Select(t => t.Id));
            Assert.Equal(new[] {"9"}, types.Where(t => !t.DataExists).Select(t => t.Id));

            // Result groups are named by the type name with letters and digits only, and
            // ConvertToImperial / ConvertToMetric pick their columns by that name.
            var names = types.Select(t => Regex.Replace(t.EquipmentName, "[^A-Za-z0-9]", "")).ToList();
            Assert.Subset(names.ToHashSet(), new[]
            {
                "Aircraft", "Boom", "OilyWaterSeparator", "Pump", "Skimmer", "SorbentType", "TemporaryStorage",
                "VesselSkimming", "VesselNonSkimming"
            }.ToHashSet());
        }
    }
}
