/*
 * Holds a signer record: unit and sign ids, title and name, job position, split issue date,
 * signature file details and audit dates.
 */
using System;

namespace dranolix
{
    public class SignatureModel
    {
        public int UNIT_ID { get; set; }
        public int SIGN_ID { get; set; }
        public string TITLE_CODE { get; set; }
        public string TITLE_NAME { get; set; }
        public string FIRSTNAME { get; set; }
        public string SURNAME { get; set; }
        public string JOB_POSITION { get; set; }
        public string ISSUE_DATE { get; set; }
        public string ISSUE_MONTH { get; set; }
        public string ISSUE_YEAR { get; set; }
        public string FILE_PATH { get; set; }
        public string FILE_NAME { get; set; }
        /// <summary>
        /// Decimal here, while SignatureInfo keeps file size as a string.
        /// </summary>
        public decimal FILE_SIZE { get; set; }
        public string FILE_STATUS { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads DateTime.MinValue.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPD_DATE { get; set; }
        public int ACTIVE { get; set; }
    }
}
