/*
 * Contract for turning export blocks into workbook bytes, implemented by ExcelService.
 */
using IXSAVIO.Excel.Utils;

namespace IXSAVIO.Excel.Services
{
    public interface IExcelService
    {
        public byte[] ExportFile<T>(List<ExportInfo<T>> exportInfos);
    }
}
