/*
 * PND2A header record built on PNDHeader, with the same 22-field LineToMaster order as the other
 * PND headers. TAX_TYPE's attribute passes "PND2A". Like PND1AHeader and PND1ASHeader, TAX_MONTH's
 * attribute passes "00" and names FILE_MONTH with no month pattern, unlike PND2Header.
 */
using System;
using System.ComponentModel.DataAnnotations;

using solmetix.Validation;

namespace solmetix {
    public class PND2AHeader : PNDHeader {
        [Mandatory(8, 0, 0, "PND2A", null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TAX_TYPE { set; get; }
        [Mandatory(0, 0, 0, "00", null, "FILE_MONTH", null, false, false, 2, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TAX_MONTH { set; get; }

        /// <summary>
        /// Reads LINE[0] to LINE[21] in order, trimming each. Missing entries throw
        /// IndexOutOfRangeException and null ones throw NullReferenceException, leaving earlier
        /// fields set.
        /// </summary>
        public void LineToMaster() {
            HEADER = LINE[0].Trim();
            SENDER_ID = LINE[1].Trim();
            SENDER_NID = LINE[2].Trim();
            SENDER_BRANCH = LINE[3].Trim();
            SENDER_ROLE = LINE[4].Trim();
            TAX_TYPE = LINE[5].Trim();
            NID = LINE[6].Trim();
            BRANCH_NO = LINE[7].Trim();
            DEPT_NAME = LINE[8].Trim();
            LTO = LINE[9].Trim();
            TAX_MONTH = LINE[10].Trim();
            TAX_YEAR = LINE[11].Trim();
            BRANCH_TYPE = LINE[12].Trim();
            FORM_TYPE = LINE[13].Trim();
            TOT_NUM = LINE[14].Trim();
            TOT_AMT = LINE[15].Trim();
            TOT_TAX = LINE[16].Trim();
            SUR_AMT = LINE[17].Trim();
            GTOT_TAX = LINE[18].Trim();
            TRANS_AMT = LINE[19].Trim();
            USER_ID = LINE[20].Trim();
            FORM_FLAG = LINE[21].Trim();
        }
    }
}
