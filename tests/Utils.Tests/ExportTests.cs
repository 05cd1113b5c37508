/*
 * Checks the exporters by reading the produced bytes back into an NPOI workbook. One test sends
 * visits through ExportService and checks the sheet name, titles, cell text and a column width.
 * The other drives ExcelService directly to check numeric cells, skipped nulls and two blocks
 * sharing one sheet.
 */
using IXSAVIO.Excel.Services;
using IXSAVIO.Excel.Utils;
using IXSAVIO.Model.Model;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Utils.Services;
using Xunit;

namespace Utils.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Also asserts that the workbook holds exactly one sheet, so blocks with the same sheet
        /// name must merge into it.
        /// </summary>
        private static ISheet ReadSheet(byte[] bytes)
        {
            var workbook = new XSSFWorkbook(new MemoryStream(bytes));
            Assert.Equal(1, workbook.NumberOfSheets);
            return workbook.GetSheetAt(0);
        }

        [Fact]
        public void ExportsVisitsToSheet()
        {
            var visits = new List<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>
            {
                new() { Serial = 7, DaySerial = 2, CustomerName = "أحمد", CreatedAt = "2026-12-01", CustomerCode = "C1", CustomerAddress = "القاهرة", VisitDoctorName = "سامي", TotalWas = 450, TotalNow = 400.5, Later = 100, Paid = 300.5, TestNames = "CBC" },
                new() { Serial = 8, CustomerName = "منى", TestNames = "" },
            };

            var sheet = ReadSheet(new ExportService(new ExcelService()).ExportAllVisitsByDeelIDInRange(visits));

            Assert.Equal("تقرير التعاقد", sheet.SheetName);
            Assert.Equal("رقم", sheet.GetRow(0).GetCell(1).StringCellValue);
            Assert.Equal("التحاليل", sheet.GetRow(0).GetCell(12).StringCellValue);
            // Data starts in column 1 and every value, numbers included, reads back as text, so
            // 400.5 comes back as "400.5".
            Assert.Equal(new[] { "7", "2", "أحمد", "2026-12-01", "C1", "القاهرة", "سامي", "450", "400.5", "100", "300.5", "CBC" },
                Enumerable.Range(1, 12).Select(c => sheet.GetRow(1).GetCell(c).StringCellValue));
            Assert.Equal("8", sheet.GetRow(2).GetCell(1).StringCellValue);
            // Column 2 holds DaySerial, which is null for the second visit, so no cell exists and
            // the null-conditional falls back to an empty string.
            Assert.Equal("", sheet.GetRow(2).GetCell(2)?.StringCellValue ?? "");
            Assert.Equal(7000, sheet.GetColumnWidth(12));
        }

        [Fact]
        public void WritesDataListByColumnTypeIntoSharedSheet()
        {
            var columns = new List<ExcelColumn>
            {
                new ExcelColumn { ColumnIndex = 0, ColumnWidth = 3000, ColumnTitle = "Name", ColumnType = ExcelColumnTypes.String, ObjectPropertyName = "CustomerName" },
                new ExcelColumn { ColumnIndex = 1, ColumnWidth = 3000, ColumnTitle = "Paid", ColumnType = ExcelColumnTypes.Double, ObjectPropertyName = "Paid" },
            };
            // Both blocks share the columns and sheet S; the second puts its header on row 4,
            // leaving row 3 empty, with its one item on row 5.
            var exporting = new List<ExportInfo<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>>
            {
                new() { HeaderRowIndex = 0, Columns = columns, SheetName = "S", DataList = new() { new() { CustomerName = "A", Paid = 12.5 }, new() { CustomerName = "B" } } },
                new() { HeaderRowIndex = 4, Columns = columns, SheetName = "S", DataList = new() { new() { CustomerName = "C", Paid = 3 } } },
            };

            var sheet = ReadSheet(new ExcelService().ExportFile(exporting));

            Assert.Equal("A", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal(CellType.Numeric, sheet.GetRow(1).GetCell(1).CellType);
            Assert.Equal(12.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
            // Paid is null for B, so no cell is created on row 2.
            Assert.Null(sheet.GetRow(2).GetCell(1));
            Assert.Equal("Paid", sheet.GetRow(4).GetCell(1).StringCellValue);
            Assert.Equal(3, sheet.GetRow(5).GetCell(1).NumericCellValue);
        }
    }
}
