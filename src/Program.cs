using OfficeOpenXml;
using System;
using System.IO;

namespace CopyColumn
{
    public class Program
    {
        /// <summary>
        /// Relative paths resolve from the working directory, so two folders up reaches the
        /// template only when run from a build folder such as bin\Debug. An empty worksheet has no
        /// Dimension, so reading its end column throws.
        /// </summary>
        static void Main()
        {
            //Create the file locaion variables, since all files stay in root folder, we change the parent folder.
            FileInfo existingFile = new FileInfo(@"..\..\Template.xlsx");
            //Open and load the excel file
            using (ExcelPackage package = new ExcelPackage(existingFile, false))
            {
                //Get the first worksheet inside the excel file
                ExcelWorksheet SheetOne = package.Workbook.Worksheets[1];
                //Copy the second row of the first worksheet, across all used columns
                var cells = SheetOne.Cells[2, 1, 2, SheetOne.Dimension.End.Column];
                //Paste the values in to the third row of the same worksheet
                var target = SheetOne.Cells[3, 1, 3, SheetOne.Dimension.End.Column];
                // Both ranges end at the same used column, so source and target have equal widths.
                cells.Copy(target);
                //Save the file as a new file
                package.SaveAs(new System.IO.FileInfo(@"..\..\Output.xlsx"));
            }
            Console.WriteLine("Press any key to continue...");
            // Keeps the console window open until a key is pressed.
            Console.ReadKey();
        }
    }
}
