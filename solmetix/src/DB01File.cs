/*
 * Turns one already-split record into named string properties. The caller stores the fields in
 * LINE, then calls LineToMaster for a header row or LineToDetail for a detail row. The two methods
 * write separate sets of properties, so one instance keeps a header's values while successive
 * detail rows overwrite only the detail set. Values are trimmed but never parsed or checked.
 */
using System;

namespace solmetix
{
    public class DB01File
    {
        public String HEADER { set; get; }
        public String REG_REF_NO { set; get; }
        public String SENDER_NID { set; get; }
        public String SENDER_BRANCH { set; get; }
        public String TAX_TYPE { set; get; }
        public String NID { set; get; }
        public String BRANCH_NO { set; get; }
        public String PAYER_TYPE { set; get; }
        public String PERIOD { set; get; }
        public String YEAR { set; get; }
        public String FORM_TYPE { set; get; }
        public String TOT_NUM { set; get; }
        public String TOT_AMT { set; get; }
        public String TOT_INT { set; get; }
        public String TOT_TAX { set; get; }
        public String DETAIL { set; get; }
        public String BRANCH_NO2 { set; get; }
        public String PIN { set; get; }
        public String ACC_NO { set; get; }
        public String TITLE_NAME { set; get; }
        public String FNAME { set; get; }
        public String SNAME { set; get; }
        public String DP_AMT { set; get; }
        public String INT_AMT { set; get; }
        public String TAX_AMT { set; get; }
        /// <summary>
        /// Must be assigned before either method runs. A null array, or a null element at a
        /// position that is read, throws when Trim is called on it.
        /// </summary>
        public String[] LINE { set; get; }
        public String text { get; set; }

        /// <summary>
        /// Needs at least 15 elements (indexes 0 to 14), and extra elements are ignored. A shorter
        /// array throws IndexOutOfRangeException after the earlier properties have already been
        /// assigned.
        /// </summary>
        public void LineToMaster()
        {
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

        /// <summary>
        /// Needs at least 10 elements (indexes 0 to 9) and fails on a short array the same way
        /// LineToMaster does.
        /// </summary>
        public void LineToDetail()
        {
            DETAIL = LINE[0].Trim();
            BRANCH_NO2 = LINE[1].Trim();
            PIN = LINE[2].Trim();
            ACC_NO = LINE[3].Trim();
            TITLE_NAME = LINE[4].Trim();
            FNAME = LINE[5].Trim();
            SNAME = LINE[6].Trim();
            DP_AMT = LINE[7].Trim();
            INT_AMT = LINE[8].Trim();
            TAX_AMT = LINE[9].Trim();
        }

    }
}
