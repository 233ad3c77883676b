/*
 * Holds one signature record as settable properties: a signer's title, name and position, an issue
 * date, month and year kept as separate strings, and file details.
 */
using System;

namespace dranolix
{
    public class SignatureModelcs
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
        public decimal FILE_SIZE { get; set; }
        public string FILE_STATUS { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable, so an unset one reads as DateTime.MinValue.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPD_DATE { get; set; }
        public int ACTIVE { get; set; }
    }
}
