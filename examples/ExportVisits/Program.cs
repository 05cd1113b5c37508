/*
 * Builds two sample visit rows in memory, runs them through the export service backed by
 * ExcelService, and writes the returned workbook bytes to the first argument before printing the
 * row count.
 */
using IXSAVIO.Excel.Services;
using IXSAVIO.Model.Model;
using Utils.Services;

// Exports a few visits to the .xlsx path given as the argument.
var visits = new List<ELBEDEX_GetAllVisitsByDeelIDInRange_Result>
{
    new() { Serial = 1, DaySerial = 1, CustomerName = "أحمد علي", CreatedAt = "2026-12-01", CustomerCode = "C-100", CustomerAddress = "القاهرة", VisitDoctorName = "د. سامي", TotalWas = 450, TotalNow = 400, Later = 100, Paid = 300, TestNames = "CBC, ESR" },
    new() { Serial = 2, DaySerial = 1, CustomerName = "منى حسن", CreatedAt = "2026-12-02", CustomerCode = "C-101", TotalWas = 200, TotalNow = 200, Paid = 200, TestNames = "HbA1c" },
};
IExportService exportService = new ExportService(new ExcelService());
// The byte array is already a complete .xlsx file, so it is written unchanged.
File.WriteAllBytes(args[0], exportService.ExportAllVisitsByDeelIDInRange(visits));
Console.WriteLine($"{visits.Count} visits written to {args[0]}");
