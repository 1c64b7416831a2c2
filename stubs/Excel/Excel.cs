// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), which needs Excel itself.
// It holds only the members Form1 calls and reads the workbook's cells with ExcelDataReader.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
  public enum XlPlatform
  {
    xlMacintosh = 1,
    xlWindows = 2,
    xlMSDOS = 3
  }

  public class Application
  {
    public Workbooks Workbooks { get; } = new Workbooks();

    public void Quit()
    {
    }
  }

  public class Workbooks
  {
    /// <summary>
    /// Reads the whole workbook at once; the other arguments only matter to Excel.
    /// </summary>
    public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
      object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
      object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
    {
      Workbook book = new Workbook();
      using (FileStream fs = File.OpenRead(Filename))
      using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
      {
        do
        {
          List<object[]> rows = new List<object[]>();
          while (reader.Read())
          {
            object[] row = new object[reader.FieldCount];
            for (int i = 0; i < row.Length; i++)
              row[i] = reader.GetValue(i);
            rows.Add(row);
          }
          book.Worksheets.Add(new Worksheet(rows));
        }
        while (reader.NextResult());
      }
      return book;
    }
  }

  public class Workbook
  {
    public Sheets Worksheets { get; } = new Sheets();

    public void Close(object SaveChanges, object Filename, object RouteWorkbook)
    {
    }
  }

  public class Sheets : List<Worksheet>
  {
    /// <summary>
    /// Excel numbers sheets from 1.
    /// </summary>
    public object get_Item(object Index)
    {
      return this[(int)Index - 1];
    }
  }

  public class Worksheet
  {
    private readonly List<object[]> rows;

    public Worksheet(List<object[]> rows)
    {
      this.rows = rows;
    }

    /// <summary>
    /// The smallest rectangle that holds every non-empty cell, numbered from 1 at its top left.
    /// </summary>
    public Range UsedRange
    {
      get
      {
        int top = int.MaxValue, left = int.MaxValue, bottom = -1, right = -1;
        for (int r = 0; r < rows.Count; r++)
          for (int c = 0; c < rows[r].Length; c++)
            if (rows[r][c] != null && rows[r][c].ToString() != "")
            {
              top = System.Math.Min(top, r);
              left = System.Math.Min(left, c);
              bottom = System.Math.Max(bottom, r);
              right = System.Math.Max(right, c);
            }
        object[,] cells = bottom < 0 ? new object[0, 0] : new object[bottom - top + 1, right - left + 1];
        for (int r = 0; r < cells.GetLength(0); r++)
          for (int c = 0; c < cells.GetLength(1); c++)
            cells[r, c] = left + c < rows[top + r].Length ? rows[top + r][left + c] : null;
        return new Range(cells, cells.Length);
      }
    }
  }

  public class Range
  {
    private readonly object[,] cells;

    public Range(object[,] cells, int count)
    {
      this.cells = cells;
      Count = count;
    }

    public int Count { get; }

    public Range Rows
    {
      get { return new Range(cells, cells.GetLength(0)); }
    }

    public Range Columns
    {
      get { return new Range(cells, cells.GetLength(1)); }
    }

    public Range Cells
    {
      get { return this; }
    }

    /// <summary>
    /// The one cell at row and column, both counted from 1.
    /// </summary>
    public object this[object RowIndex, object ColumnIndex]
    {
      get { return new Range(new object[,] { { cells[(int)RowIndex - 1, (int)ColumnIndex - 1] } }, 1); }
    }

    /// <summary>
    /// A single cell's value, or the values of all cells.
    /// </summary>
    public object Value2
    {
      get { return cells.Length == 1 ? cells[0, 0] : cells; }
    }
  }
}
