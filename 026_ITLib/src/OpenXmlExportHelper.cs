using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

/// <summary>
/// Schreibt eine Tabelle (DataTable) als Excel-Datei; das Gegenstück zu OpenXmlImportHelper.
/// </summary>
public static class OpenXmlExportHelper
{
    /// <summary>
    /// Schreibt die Tabelle als einziges Tabellenblatt einer neuen Datei: in der ersten Zeile die
    /// Spaltentitel, darunter je Datenzeile eine Zeile, jeder Wert als Text.
    /// </summary>
    /// <param name="table">Zu schreibende Tabelle</param>
    /// <param name="fileName">Datei (*.xlsx), wird überschrieben</param>
    /// <param name="tabellenblattName">Name des Tabellenblatts; null: Name der Tabelle</param>
    /// <param name="spalten">Zu schreibende Spalten; null: alle</param>
    public static void ExportTable(DataTable table, string fileName, string tabellenblattName, string[] spalten)
    {
        string[] columns = spalten ?? table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        List<string> texts = new List<string>();
        SheetData sheetData = new SheetData();
        AddRow(sheetData, texts, columns);
        foreach (DataRow row in table.Rows)
        {
            AddRow(sheetData, texts, columns.Select(c => Convert.ToString(row[c])));
        }
        using (SpreadsheetDocument document = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
        {
            WorkbookPart workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();
            WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(sheetData);
            SharedStringTablePart stringPart = workbookPart.AddNewPart<SharedStringTablePart>();
            stringPart.SharedStringTable = new SharedStringTable(texts.Select(t => new SharedStringItem(new Text(t) { Space = SpaceProcessingModeValues.Preserve })));
            workbookPart.Workbook.AppendChild(new Sheets(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = tabellenblattName ?? table.TableName }));
            workbookPart.Workbook.Save();
        }
    }

    // Each value is one entry of the shared string table; the cell holds its position there.
    private static void AddRow(SheetData sheetData, List<string> texts, IEnumerable<string> values)
    {
        uint rowIndex = (uint)sheetData.ChildElements.Count + 1;
        Row row = new Row { RowIndex = rowIndex };
        int column = 1;
        foreach (string value in values)
        {
            texts.Add(value);
            row.AppendChild(new Cell
            {
                CellReference = OpenXmlSharedFunctions.GetExcelColumnName(column++) + rowIndex,
                DataType = CellValues.SharedString,
                CellValue = new CellValue((texts.Count - 1).ToString())
            });
        }
        sheetData.AppendChild(row);
    }
}
