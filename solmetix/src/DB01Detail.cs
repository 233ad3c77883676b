/*
 * Holds one DB01 record as strings. A caller stores the split fields in LINE and calls
 * LineToDetail, which copies them into the named properties. The Mandatory attributes on those
 * properties carry per-field arguments for the solmetix.Validation code, which reads them after
 * the properties are filled.
 */
using System;
using System.ComponentModel.DataAnnotations;

using solmetix.Validation;
using zenrevel;

namespace solmetix {
    public class DB01Detail {
        [Mandatory(0, 0, 0, "D", null, null, null, false, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String DETAIL { set; get; }
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 6, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String BRANCH_NO2 { set; get; }
        [Mandatory(0, 0, 0, null, null, null, null, false, true, 13, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String PIN { set; get; }
        [Mandatory(20, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String ACC_NO { set; get; }
        [Mandatory(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String TITLE_NAME { set; get; }
        [Mandatory(200, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String FNAME { set; get; }
        [Mandatory(200, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string SNAME { set; get; }
        [Mandatory(0, 21, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, false, null, false, false)]
        public string DP_AMT { set; get; }
        [Mandatory(0, 21, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, false, null, false, false)]
        public string INT_AMT { set; get; }
        [Mandatory(0, 21, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, false, null, false, false)]
        public string TAX_AMT { set; get; }
        /// <summary>
        /// Raw fields of the source line. LineToDetail reads indices 0 through 9 and ignores any
        /// entries past index 9.
        /// </summary>
        public string[] LINE { set; get; }
        /// <summary>
        /// LineToDetail neither reads nor writes this, so it keeps whatever the caller assigns.
        /// </summary>
        public string text { set; get; }

        /// <summary>
        /// LineToDetail does not fill SENDER_NID. Its attribute passes "PIN", the name of another
        /// property of this class, as an argument.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, "PIN", false, true, 13, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String SENDER_NID { set; get; }

        /// <summary>
        /// Copies LINE[0] to LINE[9] into the ten fields in declaration order, trimming each. A
        /// LINE with fewer than ten entries throws IndexOutOfRangeException after the earlier
        /// properties are already set. A null LINE or null entry throws NullReferenceException.
        /// </summary>
        public void LineToDetail() {
            DETAIL = LINE[0].Trim();
            BRANCH_NO2 = LINE[1].Trim();
            PIN = LINE[2].Trim();
            ACC_NO = LINE[3].Trim();
            TITLE_NAME = LINE[4].Trim();
            FNAME = LINE[5].Trim();
            SNAME = LINE[6].Trim();
            // Amounts stay trimmed strings: " 1500.00 " becomes "1500.00", and no number parsing
            // happens in this class.
            DP_AMT = LINE[7].Trim();
            INT_AMT = LINE[8].Trim();
            TAX_AMT = LINE[9].Trim();
        }
    }
}
