/*
 * Holds a certificate's remaining days, zero by default, with Thai and English status texts.
 */
using System;

namespace dranolix
{
    public class CertificateStatusModel
    {
        public int certDaysLeft { get; set; }
        public String certStatusThaiTxt { get; set; }
        public String certStatusEngTxt { get; set; }
    }
}
