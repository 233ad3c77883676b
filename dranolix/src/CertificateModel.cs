/*
 * Holds a certificate's key material, identity fields and validity dates, and inherits days left
 * and status texts from CertificateStatusModel.
 */
using System;

namespace dranolix
{
    public class CertificateModel : CertificateStatusModel
    {
        public String certRegRefNo { get; set; }
        public String PublicKey { get; set; }
        public String PrivateKey { get; set; }
        public String certNid { get; set; }
        public String certBranchNo { get; set; }     
        public String certDeptName { get; set; }   
        public String certTalrotoUnitId { get; set; }   
        public String certSerialNumber { get; set; }
        /// <summary>
        /// DateTime defaults to DateTime.MinValue if never set; the ThaiTxt string beside each date
        /// is a separate property and is not derived here.
        /// </summary>
        public DateTime certStartDate { get; set; }
        public String certStartDateThaiTxt { get; set; }
        public DateTime certExpireDate { get; set; }
        public String certExpireDateThaiTxt { get; set; }
        public Boolean certUAT { get; set; }
        public String CN { get; set; }
        public String OU { get; set; }
    }
}
