namespace IXSAVIO.Model.Model
{
    // A row of the stored procedure ELBEDEX_GetAllVisitsByDeelIDInRange: a contract's visits in a date range.
    public class ELBEDEX_GetAllVisitsByDeelIDInRange_Result
    {
        /// <summary>
        /// Every field may be null, and a null field leaves its cell absent in the export.
        /// </summary>
        public int? Serial { get; set; }
        public int? DaySerial { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// CreatedAt is a string, so it exports as text, not as a date.
        /// </summary>
        public string CreatedAt { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerAddress { get; set; }
        public string VisitDoctorName { get; set; }
        public double? TotalWas { get; set; }
        public double? TotalNow { get; set; }
        public double? Later { get; set; }
        public double? Paid { get; set; }
        public string TestNames { get; set; }
    }
}
