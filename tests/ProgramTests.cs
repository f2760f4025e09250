/*
 * Writes a two-column workbook into a fresh temporary folder, captures console output, makes that
 * folder the working directory, then runs the program's entry point and checks the printed size of
 * the region around A1.
 */
using System;
using System.IO;
using ClosedXML.Excel;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void Main_PrintsTheSizeOfTheRegionAroundA1()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        using (var book = new XLWorkbook())
        {
            var sheet = book.AddWorksheet("data_a");
            for (int row = 1; row <= 4; row++)
            {
                sheet.Cell(row, 1).Value = row * 3;
                sheet.Cell(row, 2).Value = row;
            }
            sheet.Cell(6, 1).Value = 99;   // beyond the blank row 5, so outside the region
            book.SaveAs(Path.Combine(folder, "book_01.xlsx"));
        }
        var output = new StringWriter();
        Console.SetOut(output);
        Directory.SetCurrentDirectory(folder);

        typeof(CSharp).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

        // The region is A1:B4 because blank row 5 ends it, which gives 4 rows and 2 columns.
        Assert.Contains(" Here is data setlimit R4 C2", output.ToString());
    }
}
