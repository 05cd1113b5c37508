/*
 * One export block: sheet, header row, columns, items, and whether cells get thin borders.
 */
namespace IXSAVIO.Excel.Utils
{
    public class ExportInfo<T>
    {
        public int HeaderRowIndex { get; set; }
        public List<ExcelColumn> Columns { get; set; }
        public bool DefaultStyle { get; set; }
        public string SheetName { get; set; }
        public List<T> DataList { get; set; }
    }
}
