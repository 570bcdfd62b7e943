/*
 * Checks that Program.Main copies row 2 of a worksheet into row 3. It builds Template.xlsx in a
 * temporary folder, runs Main by reflection, and reads Output.xlsx back to compare values and the
 * shifted formula.
 */
using OfficeOpenXml;
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace CopyColumn.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainCopiesRowTwoIntoRowThree()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string cwd = Environment.CurrentDirectory;
            // Main is expected to find both workbooks two directories above the working directory,
            // so the test runs it from root/bin/Debug.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(root, "bin", "Debug")).FullName;
            using (var package = new ExcelPackage(new FileInfo(Path.Combine(root, "Template.xlsx"))))
            {
                var sheet = package.Workbook.Worksheets.Add("Data");
                sheet.Cells["A2"].Value = "Pen";
                sheet.Cells["B2"].Value = 3d;
                // A relative formula shows whether the copy moves its references down one row, so
                // B2*2 should become B3*2.
                sheet.Cells["C2"].Formula = "B2*2";
                package.Save();
            }
            // Main is private and static, so reflection is needed to call it, passing no
            // arguments.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Environment.CurrentDirectory = cwd;
            using (var output = new ExcelPackage(new FileInfo(Path.Combine(root, "Output.xlsx"))))
            {
                var sheet = output.Workbook.Worksheets[1];
                Assert.Equal("Pen", sheet.Cells["A3"].Value);
                Assert.Equal(3d, sheet.Cells["B3"].Value);
                Assert.Equal("B3*2", sheet.Cells["C3"].Formula);
            }
            Directory.Delete(root, true);
        }
    }
}
