using System;
using Excel = Microsoft.Office.Interop.Excel;

public class CSharp
{
    static void Main(string[] args)
    {
        System.Threading.Thread Task_01 = new System.Threading.Thread(Task_01_Main);
        // The Excel COM objects are used from this thread, so it is marked single-threaded
        // apartment before Start.
        Task_01.ApartmentState = System.Threading.ApartmentState.STA;
        Task_01.Start();
        Task_01.Join();     // Waits indefinitely for Task_01 thread end.
    }

    static string GetColumnName(int index)
    {

        var index_to_alpha_str = "";   // return the value after all of the conversion value

        if (index < 1) { throw new ArgumentException("Cannot call to a cell column under 1", "original"); }

        if (index > 16000) { throw new ArgumentException("Cannot call to a cell column beyond 16000", "original"); }

        var number_for_alpha = index;
        // 702 is "ZZ", the last two-letter column, so only larger numbers get a third letter.
        if (number_for_alpha > 702)
        {
            // Maps the column to its leading letter; e.g. 703 gives (703-27)/26/26-1 = 0, so "A",
            // leaving 703-676 = 27.
            var p2_count = (index - 27) / 26 / 26 - 1;
            index_to_alpha_str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[p2_count].ToString();
            number_for_alpha -= 676 * (p2_count + 1);
        }

        if (number_for_alpha > 26)
        {
            // Middle letter from what remains; e.g. 27 gives (27-1)/26-1 = 0, so "A", leaving 1,
            // so 703 becomes "AAA".
            var p1_count = (number_for_alpha - 1) / 26 - 1;
            index_to_alpha_str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[p1_count].ToString();
            number_for_alpha -= 26 * (p1_count + 1);
        }

        index_to_alpha_str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[number_for_alpha - 1].ToString();

        return index_to_alpha_str;

    }

    // -----------------------------------

    static void StringToInt(string text, int[] text_store, int indx)        // Retreives up  to 256 characters from a string and
    {                                                                       // assigns each character's ASCII unicode number to
        int i;                                                              // an element in an integer array.
        // The array needs 256 slots per index; text past 256 characters is dropped, and a shorter
        // text leaves the rest of its slots unchanged.
        int strlen = Math.Min(text.Length, 256);
        for (i = 0; i < strlen; i++)
        {
            // Each index owns the block starting at indx*256, so strings stored under different
            // indexes never overlap.
            text_store[(indx * 256) + i] = Convert.ToInt32(text[i]); // Converts the chearcter to its Like ascii number.

        }

    }

    // -------------

    static string IntToString(int clen, int[] IntText)                      // Converts a integer array with ASCII unicodes to  
    {                                                                       // to a string of its correlating characters
        string spr = null;
        string[] C = new string[clen];
        int i;
        for (i = 0; i < clen; i++)
        {
            C[i] = Convert.ToString(Convert.ToChar(IntText[i]));
        }
        // A null separator joins the characters with nothing between them.
        return String.Join(spr, C);
    }

    static void Task_01_Main()
    {
        string file_path = @"book_01.xlsx";

        Excel.Application excela = new Excel.Application();
        excela.Visible = true;

        Excel.Workbook book_01 = excela.Application.Workbooks.Open(file_path);

        Excel.Worksheet sheet01 = book_01.Worksheets.get_Item("data_a");

        // Getting data-set Range

        // CurrentRegion grows from A1 to the contiguous block of filled cells around it.
        Excel.Range working_range = sheet01.get_Range("A1").CurrentRegion;
        Console.WriteLine($" Here is data setlimit R{working_range.EntireRow.Count} C{working_range.EntireColumn.Count}");

        // Calculating the linear fit (LINEST)

        object[,] Arr = excela.Application.WorksheetFunction.Transpose(excela.Application.WorksheetFunction.LinEst(working_range));

    }
}
