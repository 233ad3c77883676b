/*
 * Carries one certificate's details as plain settable properties, with every date and the day
 * difference kept as strings, unlike CertificateModel, which keeps its dates as DateTime.
 */
using System;

namespace dranolix
{
    public class CertModel
    {
        public String certName { get; set; }
        public String certExtension { get; set; }
        public String certNid { get; set; }
        public String certBranchNo { get; set; }
        public String certDeptName { get; set; }
        public String certTalrotoUnitId { get; set; }
        public String certSerialNumber { get; set; }
        public String certStartDate { get; set; }
        public String certExpireDate { get; set; }
        public String certStatusThaiTxt { get; set; }
        public Boolean certUAT { get; set; }
        public String certDiffDate { get; set; }
    }
}
