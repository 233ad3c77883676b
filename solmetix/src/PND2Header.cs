/*
 * PND2 header record built on PNDHeader. LineToMaster copies 22 trimmed fields from LINE[0] to
 * LINE[21]. TAX_TYPE's attribute passes "PND2". TAX_MONTH's attribute names FILE_MONTH and carries
 * a pattern limited to 01 to 12, the same as PND1Header and unlike PND2AHeader.
 */
using System;
using System.ComponentModel.DataAnnotations;

using solmetix.Validation;

namespace solmetix {
    public class PND2Header : PNDHeader {
        [Mandatory(8, 0, 0, "PND2", null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TAX_TYPE { set; get; }
        /// <summary>
        /// The anchored pattern accepts only "01" through "12", so "00" and "13" do not match.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, "FILE_MONTH", null, false, false, 2, @"^(0[1-9]|1[012])$", false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TAX_MONTH { set; get; }

        /// <summary>
        /// A LINE shorter than 22 entries throws IndexOutOfRangeException at the first missing
        /// index, after the earlier fields are set.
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
