using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

public static class OpenXmlImportHelper
{
    /// <summary>
    /// Gibt alle Tabellenblatt-Namen aus einem Excel-Sheet zurück
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static List<string> TabellenblattNamen(string fileName)
    {
        List<string> ret = new List<string>();
        using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
        {
            WorkbookPart workbookPart = document.WorkbookPart;
            int i = 0;
            foreach (WorksheetPart wsp in workbookPart.WorksheetParts)
            {
                // The count comes from the worksheet parts, while each name is taken from the
                // workbook's Sheet list at the same position. The result therefore lists names in
                // workbook sheet order.
                string tn = workbookPart.Workbook.Descendants<Sheet>().ElementAt(i).Name;
                i++;
                ret.Add(tn);
            }
        }
        return ret;
    }

    /// <summary>
    /// Füllt eine Tabelle (DataTable) mit Daten.
    /// 
    /// </summary>
    /// <param name="workbookPart"></param>
    /// <param name="sheet"></param>
    /// <param name="datatable">Tablelle, die gefüllt wird/wurde</param>
    /// <param name="ersteZeileIstÜberschrift">Dient zur Erstellung der Spalten.</param>
    public static void TabellenblattEinlesen(WorkbookPart workbookPart, Sheet sheet, DataTable datatable, Boolean ersteZeileIstÜberschrift = true)
    {
        Worksheet worksheet = ((WorksheetPart)(workbookPart.GetPartById(sheet.Id))).Worksheet;
        try
        {
            String spaltenName = null;
            List<string> list = new List<string>();
            Boolean ersteZeileVonSpaltentiteln = true; // Nur bei ersteItstÜberschrift
            int rowIndex = 0;
            foreach (SheetData sheetData in worksheet.Elements<SheetData>())
            {
                if (sheetData != null)
                {
                    foreach (Row row in sheetData.Elements<Row>())
                    {
                        if (ersteZeileIstÜberschrift && ersteZeileVonSpaltentiteln)
                        {
                            foreach (Cell cell in row.Elements<Cell>())
                            {
                                spaltenName = GetCellText(workbookPart, cell);
                                list.Add(spaltenName);
                            }
                            // Header columns are added in the order of the header row's cells, but
                            // data cells are placed by their column letter. The two line up only
                            // when the header row has no skipped cells.
                            foreach (string item in list)
                            {
                                // A repeated header text makes Columns.Add throw, which ends the
                                // load through the catch below.
                                datatable.Columns.Add(item, typeof(string));
                            }
                            ersteZeileVonSpaltentiteln = false; // Die Zeile der Spaltentitel wird nicht in die DataTable eingetragen.
                            continue; // Nach der ersten Zeile mit den Spaltentitelnn, wird die Schleife neu durch
                        }
                        if (ersteZeileVonSpaltentiteln)
                        { // Ohne Überschrift fügtman eine beliebige Anzahl von unbenannten Spalten hinzu
                            // Without headers, columns spalte_0 up to the largest column index
                            // anywhere in the sheet are created once, before the first data row.
                            for (Int32 i = 0; i <= GetMaxColIndex(worksheet); i++)
                            {
                                datatable.Columns.Add("spalte_" + i.ToString(), typeof(string));
                            }
                            ersteZeileVonSpaltentiteln = false;
                        }
                        DataRow tr = datatable.NewRow();

                        foreach (Cell cell in row.Elements<Cell>())
                        {
                            // The index is used directly as the DataRow position; missing columns
                            // up to that index are added with default names.
                            Int32? i = OpenXmlSharedFunctions.GetColumnIndexFromName(OpenXmlSharedFunctions.GetColumnName(cell.CellReference));
                            while (datatable.Columns.Count <= i)
                            {
                                datatable.Columns.Add();
                            }
                            spaltenName = GetCellText(workbookPart, cell);
                            tr[(Int32)(i)] = spaltenName;
                        }
                        datatable.Rows.Add(tr);
                        rowIndex++;
                        // Every 10th row the message loop runs, so the form keeps repainting
                        // during long loads.
                        if ((rowIndex % 10 == 0))
                        {
                            Application.DoEvents();
                        }
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // Rows added before the failure stay in the table.
            MessageBoxEx.Show("Laden vom" + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Füllt eine Tabelle (DataTable) mit Daten.
    /// 
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="tabellenblattName"></param>
    /// <param name="datatable"></param>
    /// <param name="ersteZeileIstÜberschrift"></param>
    public static void TabellenblattEinlesen(string fileName, string tabellenblattName, DataTable datatable, Boolean ersteZeileIstÜberschrift = true)
    {
        try
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                // First throws when no sheet has this name. The catch below reports that,
                // and the table stays as it was.
                Sheet sheet = document.WorkbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == tabellenblattName).First();
                TabellenblattEinlesen(workbookPart, sheet, datatable, ersteZeileIstÜberschrift);
            }
        }
        catch (Exception ex)
        {
            MessageBoxEx.Show("Laden vom" + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Fügt mehrere Datatabellen in ein DataSet ein.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="ds"></param>
    /// <param name="ersteZeileIstÜberschrift"></param>
    public static void TabellenblätterEinlesen(string fileName, DataSet ds, Boolean ersteZeileIstÜberschrift = true)
    {
        DataTable dt;
        try
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                foreach (string tabellenblattName in TabellenblattNamen(fileName))
                {
                    dt = new DataTable(tabellenblattName);
                    TabellenblattEinlesen(fileName, tabellenblattName, dt, ersteZeileIstÜberschrift);
                    // The table is added even when loading it failed, because the overload above
                    // reports every exception instead of passing it on.
                    ds.Tables.Add(dt);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBoxEx.Show("Laden vom" + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    // ReSharper disable once UnusedMember.Global
    public static void TabellenblattEinlesen(WorkbookPart workbookPart, string tabellenblattName, DataTable datatable, Boolean ersteZeileIstÜberschrift = true)
    {
        Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == tabellenblattName).First();
        TabellenblattEinlesen(workbookPart, sheet, datatable, ersteZeileIstÜberschrift);
    }


    /// <summary>
    /// Liefert den eigentlichen Wert der Zelle (cell) zurück
    /// </summary>
    /// <param name="cell"></param>
    /// <returns></returns>
    public static string GetCellText(WorkbookPart workbookPart, Cell cell)
    {
        string value = null;

        if (cell == null) return value;


        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
        {
            // Sheet enthält einen ShareStringTablePart, der die Texte enthält.
            // Dessen Wert wird hier nochmal durch den SharedStringPart "übersetzt".
            // (S. z.B. Anmerkung zu SharedStringPart.)
            Int32 id = -1;
            // A shared-string cell stores the zero-based position of its text in the shared string
            // table.
            if (!Int32.TryParse(cell.InnerText, out id)) return value;
            SharedStringItem linkSharedStringItem = GetSharedStringItemById(workbookPart, id);
            if (linkSharedStringItem.Text != null)
            {
                return linkSharedStringItem.Text.Text;
            }
            // Rich-text items have no single Text child; InnerText joins the text of all their
            // runs.
            if (linkSharedStringItem.InnerText != null)
            {
                return linkSharedStringItem.InnerText;
            }
            if (linkSharedStringItem.InnerXml != null)
            {
                return linkSharedStringItem.InnerXml;
            }
            return value;
        }
        if (cell.CellValue == null) return value;
        // Nur bei 0-Inhalt steht dieser Nullstring!
        value = cell.CellValue.InnerText;
        return value;
    }

    public static string GetCellText(WorkbookPart workbookPart, Worksheet worksheet, UInt32 spalte, UInt32 zeile)
    {
        string value = null;
        // spalte is 1-based and becomes one letter: spalte 3 gives "C". Only 1 to 26 map to A to
        // Z.
        Cell cell = GetCell(worksheet, ((char)(((uint)'A') - 1 + spalte)).ToString(), zeile);
        if (cell != null)
        {
            value = GetCellText(workbookPart, cell);
        }
        return value;
    }

    public static Cell GetCell(Worksheet worksheet, string columnName, uint rowIndex)
    {
        try
        {
            Row row = GetRow(worksheet, rowIndex);
            if (row == null)
                return null;
            // Compares the whole reference, such as "C5", ignoring case. A missing cell makes
            // First throw, and the catch turns that into null.
            return row.Elements<Cell>().Where(c => String.Compare(c.CellReference.Value, columnName +
              rowIndex, true) == 0).First();
        }
        catch { }
        return null;
    }

    public static int GetMaxColIndex(Worksheet worksheet)
    {
        int maxColIndex = 0;
        foreach (SheetData sheetData in worksheet.Elements<SheetData>())
        {
            if (sheetData != null)
            {
                foreach (Row row in sheetData.Elements<Row>())
                {
                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        Int32? i = OpenXmlSharedFunctions.GetColumnIndexFromName(OpenXmlSharedFunctions.GetColumnName(cell.CellReference));
                        // A null index compares as false and is ignored. An empty sheet returns 0,
                        // which still yields one column, spalte_0.
                        if (i > maxColIndex)
                        {
                            maxColIndex = (Int32)i;
                        }
                    }
                }
            }
        }
        return maxColIndex;
    }

    private static Row GetRow(Worksheet worksheet, UInt32 rowIndex)
    {
        // Only the first SheetData is searched. First throws when no row has this index, and
        // GetCell relies on catching that.
        return worksheet.GetFirstChild<SheetData>().
          Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
    }

    /// <summary>
    /// Gibt den Cell-Text aus der SharedStringTable des Sheets zurück
    /// </summary>
    /// <param name="workbookPart"></param>
    /// <param name="id">ID des Zelleninhalts in der SharedStringTable des Sheets</param>
    /// <returns></returns>
    public static SharedStringItem GetSharedStringItemById(WorkbookPart workbookPart, int id)
    {
        // ElementAt throws when id is past the end of the table.
        return workbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(id);
    }
}
