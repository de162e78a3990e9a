using OfficeOpenXml;

namespace WpfElraRiaDemo.ExcelObjects
{
    internal static class Excel
    {
        /// <summary>
        /// Adds a worksheet named name to the package's workbook and returns it.
        /// </summary>
        public static ExcelWorksheet CreateSheet(ExcelPackage package, string name)
        {
            return package.Workbook.Worksheets.Add(name);
        }
    }
}
