/*
 * Carries one taxpayer lookup: ids, registration reference, NID, unit and branch, name parts,
 * department, org type and status, all strings, with errorMessage and errorCode in the same
 * object.
 */
using System;

namespace dranolix
{
    public class TaxPayerIDModel
    {
        public String tpID{ get; set; }
        public String regRefNo { get; set; }
        public String nid { get; set; }
        public String talrotoUnitId { get; set; }
        public String branceNo { get; set; }
        public String vat_sbt { get; set; }
        public String mas_title  { get; set; }
        public String mas_name  { get; set; }
        public String mas_sname  { get; set; }
        public String dept_name  { get; set; }
        public String org_type  { get; set; }
        public String oprt_status  { get; set; }
        public String mas_mname  { get; set; }
        public String errorMessage { get; set; }
        public String errorCode { get; set; }
    }
}
