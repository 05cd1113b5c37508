/*
 * One column: position, width in 1/256 character units, header title, cell type and source
 * property.
 */
namespace IXSAVIO.Excel.Utils
{
    public class ExcelColumn
    {
        public int ColumnIndex { get; set; }
        public int ColumnWidth { get; set; }
        public string ColumnTitle { get; set; }
        public ExcelColumnTypes ColumnType { get; set; }
        public string ObjectPropertyName { get; set; }
    }
}
