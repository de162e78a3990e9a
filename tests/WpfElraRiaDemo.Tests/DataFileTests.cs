using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WpfElraRiaDemo.Tests
{
    /// <summary>
    /// The shipped data files, checked by the rules LoadDataFromDisk and LoadDataFromDiskSimple
    /// read them with.
    /// </summary>
    public class DataFileTests
    {
        private static string[] ReadLines(string file)
        {
            // Reads from a data folder beside the test assembly, so the data files must be copied
            // to the test output.
            return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "data", file));
        }

        [Theory]
        [InlineData("Aircraft.csv", "AircraftData")]
        [InlineData("Boom.csv", "BoomData")]
        [InlineData("CommunicationEquipment.csv", "CommunicationEquipmentData")]
        [InlineData("Dispersant.csv", "DispersantData")]
        [InlineData("InSituBurn.csv", "InSituBurnData")]
        [InlineData("OilyWaterSeparator.csv", "OilyWaterSeparatorData")]
        [InlineData("Personnel.csv", "PersonnelData")]
        [InlineData("Pump.csv", "PumpData")]
        [InlineData("ShorelineCleaner.csv", "ShorelineCleanerData")]
        [InlineData("Skimmer.csv", "SkimmerData")]
        [InlineData("SorbentType.csv", "SorbentTypeData")]
        [InlineData("SpecialistVehicle.csv", "SpecialistVehicleData")]
        [InlineData("SubseaEquipment.csv", "SubseaEquipmentData")]
        [InlineData("TemporaryStorage.csv", "TemporaryStorageData")]
        [InlineData("VesselNonSkimmer.csv", "VesselNonSkimmingData")]
        [InlineData("Vessel.csv", "VesselData")]
        public void EquipmentFileFitsItsDataClass(string file, string className)
        {
            // Throws when the class name is wrong, so a renamed data class fails here instead of
            // passing with no properties.
            var properties = Type.GetType("WpfElraRiaDemo.DataObjects.Types." + className, true).GetProperties();
            var lines = ReadLines(file);

            // The header must equal the property names exactly, in order and case, so an extra or
            // trailing column fails.
            Assert.Equal(properties.Select(p => p.Name), lines[0].Split('\t'));
            // A file that holds only a header fails.
            Assert.True(lines.Length > 1);
            foreach (var line in lines.Skip(1))
            {
                var fields = line.Split('\t');
                // Split keeps empty fields, so a blank last value still counts. A tab inside a
                // value gives one field too many.
                Assert.Equal(properties.Length, fields.Length);
                for (var i = 0; i < properties.Length; i++)
                {
                    if (properties[i].PropertyType == typeof (Uri))
                    {
                        // ToLower lets "NULL" and "Null" pass as well as "null". The field itself
                        // is the failure message.
                        Assert.True(fields[i] == string.Empty || fields[i].ToLower() == "null" ||
                                    Uri.IsWellFormedUriString(fields[i], UriKind.Absolute), fields[i]);
                    }
                    else
                    {
                        // A data class may hold only string and Uri properties.
                        Assert.Equal(typeof (string), properties[i].PropertyType);
                    }
                }
            }
        }

        [Theory]
        [InlineData("Country.csv")]
        [InlineData("Manufacturer.csv")]
        [InlineData("Owner.csv")]
        public void ListFileHasHeaderAndNames(string file)
        {
            var lines = ReadLines(file);

            Assert.True(lines.Length > 1);
            // Every line, the header included, must contain text that is not whitespace.
            Assert.All(lines, line => Assert.NotEqual(string.Empty, line.Trim()));
        }
    }
}
