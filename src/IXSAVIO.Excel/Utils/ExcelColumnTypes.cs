/*
 * Picks whether ExcelService writes a column's values as numbers or as text.
 */
namespace IXSAVIO.Excel.Utils
{
    public enum ExcelColumnTypes
    {
        String,
        Double
    }
}
