/*
 * Maps a pre-split record in LINE onto named string properties, for a layout with three section
 * columns in the header and three repeated payment groups per detail row. LineToMaster reads the
 * header. LineToDetailOld and LineToDetailNew read a detail row, and the new one takes an extra
 * YAEK column after SOI. Each group is six consecutive columns, and its suffix (1, 2, 3) marks the
 * properties it fills. Header and detail properties are separate, so a header stays in place while
 * detail rows are loaded into the same object, and no value is converted from string.
 */
using System;

namespace solmetix
{
    public class PND3File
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
        public String SECTION3 { set; get; }
        public String SECTION48 { set; get; }
        public String SECTION50 { set; get; }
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
        public String PAID_DATE1 { set; get; }
        public String TAX_RATE1 { set; get; }
        public String PAID_AMT1 { set; get; }
        public String TAX_AMT1 { set; get; }
        public String INC_TYPE_PND1 { set; get; }
        public String PAY_CON1 { set; get; }
        public String PAID_DATE2 { set; get; }
        public String TAX_RATE2 { set; get; }
        public String PAID_AMT2 { set; get; }
        public String TAX_AMT2 { set; get; }
        public String INC_TYPE_PND2 { set; get; }
        public String PAY_CON2 { set; get; }
        public String PAID_DATE3 { set; get; }
        public String TAX_RATE3 { set; get; }
        public String PAID_AMT3 { set; get; }
        public String TAX_AMT3 { set; get; }
        public String INC_TYPE_PND3 { set; get; }
        public String PAY_CON3 { set; get; }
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
        /// Must be set before any Line* call. All reads are positional, so a row with missing
        /// columns throws and a row with extra columns is accepted without notice. Each element is
        /// trimmed, and a null element throws.
        /// </summary>
        public String[] LINE { set; get; }
        public String text { get; set; }

        /// <summary>
        /// Needs 25 fields. SECTION3, SECTION48 and SECTION50 take indexes 9 to 11, which pushes
        /// LTO to 12 and FORM_FLAG to 24, three later than in the PND1File and PND2File headers.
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
            SECTION3 = LINE[9].Trim();
            SECTION48 = LINE[10].Trim();
            SECTION50 = LINE[11].Trim();
            LTO = LINE[12].Trim();
            TAX_MONTH = LINE[13].Trim();
            TAX_YEAR = LINE[14].Trim();
            BRANCH_TYPE = LINE[15].Trim();
            FORM_TYPE = LINE[16].Trim();
            TOT_NUM = LINE[17].Trim();
            TOT_AMT = LINE[18].Trim();
            TOT_TAX = LINE[19].Trim();
            SUR_AMT = LINE[20].Trim();
            GTOT_TAX = LINE[21].Trim();
            TRANS_AMT = LINE[22].Trim();
            USER_ID = LINE[23].Trim();
            FORM_FLAG = LINE[24].Trim();
        }

        /// <summary>
        /// Needs 38 fields (indexes 0 to 37) and has no YAEK column, so STREET_NAME follows SOI
        /// directly at index 33.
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
            // Payment groups start at index 8 and advance by six. Group n covers indexes 8+6(n-1)
            // through 13+6(n-1), so group 2 starts at 14 and group 3 starts at 20 and ends at 25.
            PAID_DATE1 = LINE[8].Trim();
            TAX_RATE1 = LINE[9].Trim();
            PAID_AMT1 = LINE[10].Trim();
            TAX_AMT1 = LINE[11].Trim();
            INC_TYPE_PND1 = LINE[12].Trim();
            PAY_CON1 = LINE[13].Trim();
            PAID_DATE2 = LINE[14].Trim();
            TAX_RATE2 = LINE[15].Trim();
            PAID_AMT2 = LINE[16].Trim();
            TAX_AMT2 = LINE[17].Trim();
            INC_TYPE_PND2 = LINE[18].Trim();
            PAY_CON2 = LINE[19].Trim();
            PAID_DATE3 = LINE[20].Trim();
            TAX_RATE3 = LINE[21].Trim();
            PAID_AMT3 = LINE[22].Trim();
            TAX_AMT3 = LINE[23].Trim();
            INC_TYPE_PND3 = LINE[24].Trim();
            PAY_CON3 = LINE[25].Trim();
            // Address columns begin right after the third group, at index 26. Adding another group
            // would move every index from here on by six.
            BUILD_NAME = LINE[26].Trim();
            ROOM_NO = LINE[27].Trim();
            FLOOR_NO = LINE[28].Trim();
            VILLAGE_NAME = LINE[29].Trim();
            ADD_NO = LINE[30].Trim();
            MOO_NO = LINE[31].Trim();
            SOI = LINE[32].Trim();
            STREET_NAME = LINE[33].Trim();
            TAMBON = LINE[34].Trim();
            AMPHUR = LINE[35].Trim();
            PROVINCE = LINE[36].Trim();
            POSTAL_CODE = LINE[37].Trim();
            // Cleared so that a YAEK left by an earlier LineToDetailNew call on this instance does
            // not appear on an old-layout row.
            YAEK = "";
        }

        /// <summary>
        /// Uses the same columns as LineToDetailOld up to SOI at index 32, then YAEK at 33. It
        /// therefore needs 39 fields and takes POSTAL_CODE from index 38.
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
            PAID_DATE1 = LINE[8].Trim();
            TAX_RATE1 = LINE[9].Trim();
            PAID_AMT1 = LINE[10].Trim();
            TAX_AMT1 = LINE[11].Trim();
            INC_TYPE_PND1 = LINE[12].Trim();
            PAY_CON1 = LINE[13].Trim();
            PAID_DATE2 = LINE[14].Trim();
            TAX_RATE2 = LINE[15].Trim();
            PAID_AMT2 = LINE[16].Trim();
            TAX_AMT2 = LINE[17].Trim();
            INC_TYPE_PND2 = LINE[18].Trim();
            PAY_CON2 = LINE[19].Trim();
            PAID_DATE3 = LINE[20].Trim();
            TAX_RATE3 = LINE[21].Trim();
            PAID_AMT3 = LINE[22].Trim();
            TAX_AMT3 = LINE[23].Trim();
            INC_TYPE_PND3 = LINE[24].Trim();
            PAY_CON3 = LINE[25].Trim();
            BUILD_NAME = LINE[26].Trim();
            ROOM_NO = LINE[27].Trim();
            FLOOR_NO = LINE[28].Trim();
            VILLAGE_NAME = LINE[29].Trim();
            ADD_NO = LINE[30].Trim();
            MOO_NO = LINE[31].Trim();
            SOI = LINE[32].Trim();
            // Because of the shift from this column on, an old-layout row of exactly 38 fields
            // throws here at POSTAL_CODE. By then every other detail property has already been
            // overwritten with misaligned values.
            YAEK = LINE[33].Trim();
            STREET_NAME = LINE[34].Trim();
            TAMBON = LINE[35].Trim();
            AMPHUR = LINE[36].Trim();
            PROVINCE = LINE[37].Trim();
            POSTAL_CODE = LINE[38].Trim();
        }
    }

    /// <summary>
    /// Adds no members, so it uses the inherited header and detail layouts unchanged.
    /// </summary>
    public class PND3AFile : PND3File
    {
    }
}
