/*
 * Maps one pre-split record held in LINE onto named string properties, using one header layout and
 * two detail layouts. LineToMaster fills the header set. LineToDetailOld and LineToDetailNew fill
 * the same detail set and differ only in whether YAEK has its own column after SOI, which shifts
 * every later column by one. Header and detail properties do not overlap, so a header read once
 * stays intact while detail rows are read into the same instance. The empty subclasses inherit
 * these layouts unchanged.
 */
using System;

namespace solmetix
{
    public class PND1File
    {
        public String HEADER { set; get; }
        public String SENDER_ID { set; get; }
        public String SENDER_NID { set; get; }
        public String SENDER_BRANCH { set; get; }
        public String SENDER_ROLE { set; get; }
        public String TAX_TYPE { set; get; }
        public String NID { set; get; }
        public String BRANCH_NO { set; get; }
        public String DEPT_NAME { set; get; }
        public String LTO { set; get; }
        public String TAX_MONTH { set; get; }
        public String TAX_YEAR { set; get; }
        public String BRANCH_TYPE { set; get; }
        public String FORM_TYPE { set; get; }
        public String TOT_NUM { set; get; }
        public String TOT_AMT { set; get; }
        public String TOT_TAX { set; get; }
        public String SUR_AMT { set; get; }
        public String GTOT_TAX { set; get; }
        public String TRANS_AMT { set; get; }
        public String USER_ID { set; get; }
        public String FORM_FLAG { set; get; }
        public String DETAIL { set; get; }
        public String SEQ_NO { set; get; }
        public String BRANCH_NO2 { set; get; }
        public String PIN { set; get; }
        public String TIN { set; get; }
        public String TITLE_NAME { set; get; }
        public String FNAME { set; get; }
        public String SNAME { set; get; }
        public String PAID_DATE { set; get; }
        public String TAX_RATE { set; get; }
        public String PAID_AMT { set; get; }
        public String TAX_AMT { set; get; }
        public String INC_TYPE_PND { set; get; }
        public String PAY_CON { set; get; }
        public String BUILD_NAME { set; get; }
        public String ROOM_NO { set; get; }
        public String FLOOR_NO { set; get; }
        public String VILLAGE_NAME { set; get; }
        public String ADD_NO { set; get; }
        public String MOO_NO { set; get; }
        public String SOI { set; get; }
        public String YAEK { set; get; }
        public String STREET_NAME { set; get; }
        public String TAMBON { set; get; }
        public String AMPHUR { set; get; }
        public String PROVINCE { set; get; }
        public String POSTAL_CODE { set; get; }
        /// <summary>
        /// Holds the fields of the current record, read by position, and the caller must set it
        /// before any Line* call. Each element read is trimmed, so a null element throws
        /// NullReferenceException, and assignments made before the failing index remain.
        /// </summary>
        public String[] LINE { set; get; }
        public String text { get; set; }

        /// <summary>
        /// Needs at least 22 elements (indexes 0 to 21). A header row with only 21 fields throws at
        /// FORM_FLAG after all earlier header properties have been overwritten.
        /// </summary>
        public void LineToMaster()
        {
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

        /// <summary>
        /// Reads a layout without a YAEK column. It needs 26 fields, takes STREET_NAME directly
        /// after SOI from index 21, and takes POSTAL_CODE from index 25.
        /// </summary>
        public void LineToDetailOld()
        {
            DETAIL = LINE[0].Trim();
            SEQ_NO = LINE[1].Trim();
            BRANCH_NO2 = LINE[2].Trim();
            PIN = LINE[3].Trim();
            TIN = LINE[4].Trim();
            TITLE_NAME = LINE[5].Trim();
            FNAME = LINE[6].Trim();
            SNAME = LINE[7].Trim();
            PAID_DATE = LINE[8].Trim();
            TAX_RATE = LINE[9].Trim();
            PAID_AMT = LINE[10].Trim();
            TAX_AMT = LINE[11].Trim();
            INC_TYPE_PND = LINE[12].Trim();
            PAY_CON = LINE[13].Trim();
            BUILD_NAME = LINE[14].Trim();
            ROOM_NO = LINE[15].Trim();
            FLOOR_NO = LINE[16].Trim();
            VILLAGE_NAME = LINE[17].Trim();
            ADD_NO = LINE[18].Trim();
            MOO_NO = LINE[19].Trim();
            SOI = LINE[20].Trim();
            STREET_NAME = LINE[21].Trim();
            TAMBON = LINE[22].Trim();
            AMPHUR = LINE[23].Trim();
            PROVINCE = LINE[24].Trim();
            POSTAL_CODE = LINE[25].Trim();
            // YAEK is cleared rather than left alone, so a value kept from an earlier
            // LineToDetailNew call on the same instance is not carried into this row.
            YAEK = "";
        }

        /// <summary>
        /// Reads a layout with YAEK at index 21, so it needs 27 fields. For example, a row whose
        /// street is in column 22 maps correctly here, while LineToDetailOld would read that column
        /// as TAMBON.
        /// </summary>
        public void LineToDetailNew()
        {
            DETAIL = LINE[0].Trim();
            SEQ_NO = LINE[1].Trim();
            BRANCH_NO2 = LINE[2].Trim();
            PIN = LINE[3].Trim();
            TIN = LINE[4].Trim();
            TITLE_NAME = LINE[5].Trim();
            FNAME = LINE[6].Trim();
            SNAME = LINE[7].Trim();
            PAID_DATE = LINE[8].Trim();
            TAX_RATE = LINE[9].Trim();
            PAID_AMT = LINE[10].Trim();
            TAX_AMT = LINE[11].Trim();
            INC_TYPE_PND = LINE[12].Trim();
            PAY_CON = LINE[13].Trim();
            BUILD_NAME = LINE[14].Trim();
            ROOM_NO = LINE[15].Trim();
            FLOOR_NO = LINE[16].Trim();
            VILLAGE_NAME = LINE[17].Trim();
            ADD_NO = LINE[18].Trim();
            MOO_NO = LINE[19].Trim();
            SOI = LINE[20].Trim();
            // This inserted column is the only difference from LineToDetailOld. Every later index
            // is one higher than there, ending at POSTAL_CODE = LINE[26].
            YAEK = LINE[21].Trim();
            STREET_NAME = LINE[22].Trim();
            TAMBON = LINE[23].Trim();
            AMPHUR = LINE[24].Trim();
            PROVINCE = LINE[25].Trim();
            POSTAL_CODE = LINE[26].Trim();
        }
    }

    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly, unlike the public
    /// PND1File. It adds no members and parses rows with the inherited layouts.
    /// </summary>
    class PND1AFile : PND1File
    {
    }

    class PND1ASFile : PND1File
    {
    }
}
