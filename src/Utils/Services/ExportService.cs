/*
 * Builds a spreadsheet of visit records and returns it as the bytes produced by the injected Excel
 * service. ExportAllVisitsByDeelIDInRange turns the input list into a list of ExportInfo entries.
 * The first entry holds the column titles at row 0. Each record then gets its own entry at row
 * index i + 1, and that entry's column titles are the record's values. Every entry names the same
 * sheet and carries an empty DataList, so the record values travel in ColumnTitle rather than in
 * DataList. GetDay maps a DayOfWeek to an Arabic weekday name.
 */
using IXSAVIO.Excel.Services;
using IXSAVIO.Excel.Utils;
using IXSAVIO.Model.Model;

namespace Utils.Services
{
    /// <summary>
    /// Implements the interface's single export method and keeps no state besides the Excel service
    /// passed to the constructor.
    /// </summary>
    public class ExportService : IExportService
    {
        /// <summary>
        /// Set once by the constructor and used only for the final ExportFile call.
        /// </summary>
        private readonly IExcelService excelService;
        public ExportService(IExcelService excelService)
        {

            this.excelService = excelService;
        }

        /// <summary>
        /// Returns whatever ExportFile produces for the assembled entries. An empty list yields
        /// only the header entry. A null list fails at data.Count() with ArgumentNullException
        /// before any record entry is built.
        /// </summary>
        public byte[] ExportAllVisitsByDeelIDInRange(List<ELBEDEX_GetAllVisitsByDeelIDInRange_Result> data)
        {
            // Every entry below uses this same sheet name, which ties the header and all record
            // rows to one sheet.
            string sheetName = "تقرير التعاقد";
            //Create Sheet 
            var exporting = new List<ExportInfo<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>>
            {

                new ExportInfo<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>//Header
                {
                     // Row 0 holds the titles, and record rows start at 1. Columns 10 and 11 are
                     // typed Double here, while the matching record entries type them as String.
                     HeaderRowIndex= 0 ,
                    Columns = new List<ExcelColumn> {
                           new ExcelColumn { ColumnIndex = 1, ColumnWidth = 7000, ColumnTitle = "رقم" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="Serial" } ,
                           new ExcelColumn { ColumnIndex = 2, ColumnWidth = 7000, ColumnTitle = "مسلسل اليوم" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="DaySerial" } ,
                           new ExcelColumn { ColumnIndex = 3, ColumnWidth = 7000, ColumnTitle = "إسم المريض " , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CustomerName" } ,
                           new ExcelColumn { ColumnIndex = 4, ColumnWidth = 7000, ColumnTitle = "التاريخ" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CreatedAt" } ,
                           new ExcelColumn { ColumnIndex = 5, ColumnWidth = 7000, ColumnTitle = "كود المريض" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CustomerCode" } ,
                           new ExcelColumn { ColumnIndex = 6, ColumnWidth = 7000, ColumnTitle = "العنوان" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CustomerAddress" } ,
                           new ExcelColumn { ColumnIndex = 7, ColumnWidth = 7000, ColumnTitle = "الطبيب المعالج" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="VisitDoctorName" } ,
                           new ExcelColumn { ColumnIndex = 8, ColumnWidth = 7000, ColumnTitle = "إجمالي التكلفة" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="TotalWas" } ,
                           new ExcelColumn { ColumnIndex = 9, ColumnWidth = 7000, ColumnTitle = "إجمالي التكلفة الان" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="TotalNow" } ,
                           new ExcelColumn { ColumnIndex = 10, ColumnWidth = 7000, ColumnTitle = "المتبقي" , ColumnType = ExcelColumnTypes.Double, ObjectPropertyName="Later" } ,
                           new ExcelColumn { ColumnIndex = 11, ColumnWidth = 7000, ColumnTitle = "المدفوع" , ColumnType = ExcelColumnTypes.Double, ObjectPropertyName="Paid" } ,
                           new ExcelColumn { ColumnIndex = 12, ColumnWidth = 7000, ColumnTitle = "التحاليل" , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="TestNames" } } ,
                    DefaultStyle=true,
                    SheetName=sheetName,
                    DataList =new List<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>()
                }
            };

            // With two records the list ends with three entries at row indexes 0, 1 and 2. Their
            // ColumnIndex values 1 to 12 match the header entry's, so each value lines up with its
            // title's column.
            for (var i = 0; i < data.Count(); i++)
            {
                // Each record's fields are converted to text and placed in ColumnTitle. The
                // ObjectPropertyName values repeat the header's, but DataList stays empty, so the
                // text in ColumnTitle is what this entry carries for the row.
                exporting.Add(new ExportInfo<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>
                {
                    HeaderRowIndex = i + 1,
                    Columns = new List<ExcelColumn> {
                           new ExcelColumn { ColumnIndex = 1, ColumnWidth = 7000, ColumnTitle = data[i].Serial.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="Serial" } ,
                           new ExcelColumn { ColumnIndex = 2, ColumnWidth = 7000, ColumnTitle = data[i].DaySerial.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="DaySerial" } ,
                           new ExcelColumn { ColumnIndex = 3, ColumnWidth = 7000, ColumnTitle = data[i].CustomerName , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CustomerName" } ,
                           new ExcelColumn { ColumnIndex = 4, ColumnWidth = 7000, ColumnTitle = data[i].CreatedAt , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CreatedAt" } ,
                           new ExcelColumn { ColumnIndex = 5, ColumnWidth = 7000, ColumnTitle = data[i].CustomerCode , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CustomerCode" } ,
                           new ExcelColumn { ColumnIndex = 6, ColumnWidth = 7000, ColumnTitle = data[i].CustomerAddress , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="CustomerAddress" } ,
                           new ExcelColumn { ColumnIndex = 7, ColumnWidth = 7000, ColumnTitle = data[i].VisitDoctorName , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="VisitDoctorName" } ,
                           new ExcelColumn { ColumnIndex = 8, ColumnWidth = 7000, ColumnTitle = data[i].TotalWas.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="TotalWas" } ,
                           new ExcelColumn { ColumnIndex = 9, ColumnWidth = 7000, ColumnTitle = data[i].TotalNow.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="TotalNow" } ,
                           new ExcelColumn { ColumnIndex = 10, ColumnWidth = 7000, ColumnTitle = data[i].Later.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="Later" } ,
                           new ExcelColumn { ColumnIndex = 11, ColumnWidth = 7000, ColumnTitle = data[i].Paid.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="Paid" } ,
                           new ExcelColumn { ColumnIndex = 12, ColumnWidth = 7000, ColumnTitle = data[i].TestNames.ToString() , ColumnType = ExcelColumnTypes.String, ObjectPropertyName="TestNames" } } ,
                    DefaultStyle=true,
                    SheetName=sheetName,
                    DataList =new List<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>()
                });
            }

            // The entries are passed in build order: the header first, then the records in input
            // order.
            return excelService.ExportFile(exporting);
        }
        /// <summary>
        /// Maps each of the seven DayOfWeek members to its Arabic name. Any value outside those
        /// members falls to the default case and returns a dash.
        /// </summary>
        string GetDay(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "الأحد";
                case DayOfWeek.Monday:
                    return "الأثنين";
                case DayOfWeek.Tuesday:
                    return "الثلاثاء";
                case DayOfWeek.Wednesday:
                    return "الأربعاء";
                case DayOfWeek.Thursday:
                    return "الخميس";
                case DayOfWeek.Friday:
                    return "الجمعة";
                case DayOfWeek.Saturday:
                    return "السبت";
                default:
                    return "-";
            }
        }
    }
}
