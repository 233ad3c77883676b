/*
 * Holds one DB01 header record as strings. The caller fills LINE and calls LineToMaster, which
 * copies fifteen trimmed fields into the attributed properties. The four FILE_ properties are set
 * apart from the line. Their names appear as string arguments in the attributes of BRANCH_NO,
 * PERIOD, YEAR and FORM_TYPE, which ties each parsed field to a value supplied from outside the
 * line.
 */
using System;
using System.ComponentModel.DataAnnotations;

using solmetix.Validation;

namespace solmetix {
    public class DB01Header {
        [Mandatory(0, 0, 0, "H", null, null, null, false, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String HEADER { set; get; }
        /// <summary>
        /// REG_REF_NO and SENDER_BRANCH carry ConfigValidation in addition to Mandatory; the other
        /// header fields carry only Mandatory.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 20, null, false, false, true, true, true, true, null, false, true, null, false, false), ConfigValidation]
        public String REG_REF_NO { set; get; }
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 13, null, true, true, false, true, true, true, null, false, true, null, false, false)]
        public String SENDER_NID { set; get; }
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 6, null, false, true, true, true, true, true, null, false, true, null, false, false), ConfigValidation]
        public String SENDER_BRANCH { set; get; }
        [Mandatory(8, 0, 0, "DB01", null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TAX_TYPE { set; get; }
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 13, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String NID { set; get; }
        [Mandatory(0, 0, 0, null, null, "FILE_BRANCH_NO", null, false, true, 6, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String BRANCH_NO { set; get; }
        /// <summary>
        /// The pattern argument lists 01, 02 and 03 as alternatives. PERIOD below does the same
        /// with 01 to 04.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 2, "01|02|03", false, true, true, true, true, true, null, false, true, null, false, false)]
        public String PAYER_TYPE { set; get; }
        [Mandatory(0, 0, 0, null, null, "FILE_PERIOD", null, false, true, 2, "01|02|03|04", false, true, true, true, true, true, null, false, true, null, false, false)]
        public String PERIOD { set; get; }
        /// <summary>
        /// As a regular expression this matches a value that starts with 25 followed by two digits,
        /// for example "2567".
        /// </summary>
        [Mandatory(0, 0, 0, null, null, "FILE_YEAR", null, false, true, 4, "^([2][5][0-9][0-9])", false, true, true, true, true, true, null, false, true, null, false, false)]
        public String YEAR { set; get; }
        /// <summary>
        /// The pattern is anchored at both ends, so it accepts exactly two digits: "07" passes and
        /// "7" does not.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, "FILE_FORM_TYPE", null, false, true, 2, "^([0-9]{2})$", false, true, true, true, true, true, null, false, true, null, false, false)]
        public String FORM_TYPE { set; get; }
        [Mandatory(15, 0, 0, null, null, null, null, false, true, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TOT_NUM { set; get; }
        /// <summary>
        /// TOT_AMT, TOT_INT and TOT_TAX take the same attribute arguments as DP_AMT, INT_AMT and
        /// TAX_AMT in DB01Detail.
        /// </summary>
        [Mandatory(0, 21, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TOT_AMT { set; get; }
        [Mandatory(0, 21, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TOT_INT { set; get; }
        [Mandatory(0, 21, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TOT_TAX { set; get; }

        /// <summary>
        /// LineToMaster never sets the FILE_ properties, so the caller must assign them. Attributes
        /// above refer to them by name.
        /// </summary>
        public String FILE_PERIOD { set; get; }
        public String FILE_YEAR { set; get; }
        public String FILE_FORM_TYPE { set; get; }
        public String FILE_BRANCH_NO { set; get; }

        /// <summary>
        /// LineToMaster reads indices 0 to 14, and entries past index 14 are ignored.
        /// </summary>
        public String[] LINE { set; get; }

        public string text { set; get; }

        /// <summary>
        /// Copies LINE[0] to LINE[14] into the fifteen header fields in order, trimming each. Fewer
        /// than fifteen entries throws IndexOutOfRangeException after the earlier fields are set. A
        /// null LINE or entry throws NullReferenceException. The FILE_ properties and text are left
        /// untouched.
        /// </summary>
        public void LineToMaster() {
            HEADER = LINE[0].Trim();
            REG_REF_NO = LINE[1].Trim();
            SENDER_NID = LINE[2].Trim();
            SENDER_BRANCH = LINE[3].Trim();
            TAX_TYPE = LINE[4].Trim();
            NID = LINE[5].Trim();
            BRANCH_NO = LINE[6].Trim();
            PAYER_TYPE = LINE[7].Trim();
            PERIOD = LINE[8].Trim();
            YEAR = LINE[9].Trim();
            FORM_TYPE = LINE[10].Trim();
            TOT_NUM = LINE[11].Trim();
            TOT_AMT = LINE[12].Trim();
            TOT_INT = LINE[13].Trim();
            TOT_TAX = LINE[14].Trim();
        }
    }
}
