/*
 * Builds an .xlsx workbook in memory from export blocks and returns its bytes. For each block, the
 * sheet is found or created by name and the column titles go on the header row. Each item then
 * fills the next row down, with every value read by reflection through its column's property name.
 */
using IXSAVIO.Excel.Utils;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IXSAVIO.Excel.Services
{
    public class ExcelService : IExcelService
    {
        public byte[] ExportFile<T>(List<ExportInfo<T>> exportInfos)
        {
            using var workbook = new XSSFWorkbook();
            ICellStyle style = null;
            foreach (var info in exportInfos)
            {
                // One bordered style is created on first need and shared by every styled block, so
                // the workbook gains only one extra style.
                if (info.DefaultStyle && style == null)
                {
                    style = workbook.CreateCellStyle();
                    style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = BorderStyle.Thin;
                }
                var cellStyle = info.DefaultStyle ? style : null;
                var sheet = workbook.GetSheet(info.SheetName) ?? workbook.CreateSheet(info.SheetName);
                // Data rows follow the header directly: with HeaderRowIndex 4 and one item, the
                // titles land on row 4 and the item on row 5.
                var rowIndex = info.HeaderRowIndex;
                foreach (var column in info.Columns)
                {
                    WriteCell(sheet, rowIndex, column.ColumnIndex, column.ColumnTitle, ExcelColumnTypes.String, cellStyle);
                    sheet.SetColumnWidth(column.ColumnIndex, column.ColumnWidth);
                }
                foreach (var item in info.DataList)
                {
                    rowIndex++;
                    foreach (var column in info.Columns)
                    {
                        var value = typeof(T).GetProperty(column.ObjectPropertyName).GetValue(item);
                        WriteCell(sheet, rowIndex, column.ColumnIndex, value, column.ColumnType, cellStyle);
                    }
                }
            }
            using var stream = new MemoryStream();
            workbook.Write(stream);
            return stream.ToArray();
        }

        private static void WriteCell(ISheet sheet, int rowIndex, int columnIndex, object value, ExcelColumnTypes type, ICellStyle style)
        {
            // A null value creates no cell, so an empty property leaves a gap rather than an empty
            // string.
            if (value == null)
                return;
            var cell = (sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex)).CreateCell(columnIndex);
            if (type == ExcelColumnTypes.Double)
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(value.ToString());
            if (style != null)
                cell.CellStyle = style;
        }
    }
}
