/*
 * Declares one operation that turns a list of visit records into file bytes.
 */
using IXSAVIO.Model.Model;

namespace Utils.Services
{
    public interface IExportService
    {
        public byte[] ExportAllVisitsByDeelIDInRange(List<ELBEDEX_GetAllVisitsByDeelIDInRange_Result> data);
    }
}
