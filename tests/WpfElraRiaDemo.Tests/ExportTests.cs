using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using Xunit;
using WpfElraRiaDemo.ExcelObjects;

namespace WpfElraRiaDemo.Tests
{
    public class ExportTests
    {
        [Fact]
        public void EveryCsvColumnIsAPropertyOfItsDataClass()
        {
            var fields = new EquipmentCsvSystemOfUnitFields();

            foreach (var list in typeof (EquipmentCsvSystemOfUnitFields).GetProperties())
            {
                // AircraftMetric lists the columns of AircraftData, and so on.
                var className = list.Name.Replace("Metric", "").Replace("Imperial", "") + "Data";
                // With throwOnError set, a list name whose stem has no matching Data class fails
                // the test.
                var properties = Type.GetType("WpfElraRiaDemo.DataObjects.Types." + className, true)
                    .GetProperties().Select(p => p.Name);

                // Only names missing from the class fail, so a list may leave properties out or
                // repeat one.
                Assert.Empty(((List<string>) list.GetValue(fields)).Except(properties));
            }
        }

        [Fact]
        public void CreateSheetAddsANamedSheetThatSaves()
        {
            var package = new ExcelPackage();

            var sheet = Excel.CreateSheet(package, "Oily Water Separator");
            sheet.Cells[1, 1].Value = "**FOR OFFICIAL USE ONLY**";

            // Reloading from the saved bytes checks that the sheet name and the cell survive a
            // save, not just the package in memory.
            using (var saved = new ExcelPackage(new MemoryStream(package.GetAsByteArray())))
            {
                Assert.Equal("**FOR OFFICIAL USE ONLY**",
                    saved.Workbook.Worksheets["Oily Water Separator"].Cells[1, 1].Value);
            }
        }
    }
}
