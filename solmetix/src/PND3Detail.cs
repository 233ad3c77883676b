/*
 * Maps a split record line onto a detail object that carries three payment groups and an address,
 * in an older and a newer layout. Once LINE is filled, LineToDetailOld or LineToDetailNew trims
 * each column into a property. Neither method checks any value. Each payment group is six columns
 * wide and the groups start at columns 8, 14 and 20. The newer layout adds YAEK at column 33,
 * which pushes STREET_NAME through POSTAL_CODE one column right. The mapping is column-for-column
 * the same as PND3ADetail.
 */
using solmetix.BL;
using solmetix.Common;
using solmetix.Models;
using solmetix.Validation;
using System.ComponentModel.DataAnnotations;
using zenrevel.Ext;

namespace solmetix
{
    public class PND3Detail : PND3DetailMaster
    {
        #region [Line to Object]
        /// <summary>
        /// Set values from LINE[] to Defined [Field] on Old PND.
        /// </summary>
        public void LineToDetailOld()
        {
            // LINE needs at least 38 entries (indices 0 to 37). Fewer throws
            // IndexOutOfRangeException, and a null entry throws on Trim.
            DETAIL = LINE[ 0].Trim();
            SEQ_NO = LINE[ 1].Trim();
            BRANCH_NO2 = LINE[ 2].Trim();
            PIN = LINE[ 3].Trim();
            TIN = LINE[ 4].Trim();
            TITLE_NAME = LINE[ 5].Trim();
            FNAME = LINE[ 6].Trim();
            SNAME = LINE[ 7].Trim();
            // Group n begins at 8 + 6 × (n − 1). For group 2 that is 8 + 6 = 14, so PAID_DATE2
            // reads 14 and PAY_CON2 reads 19.
            PAID_DATE1 = LINE[ 8].Trim();
            TAX_RATE1 = LINE[ 9].Trim();
            PAID_AMT1 = LINE[ 10].Trim();
            TAX_AMT1 = LINE[ 11].Trim();
            INC_TYPE_PND1 = LINE[ 12].Trim();
            PAY_CON1 = LINE[ 13].Trim();
            PAID_DATE2 = LINE[ 14].Trim();
            TAX_RATE2 = LINE[ 15].Trim();
            PAID_AMT2 = LINE[ 16].Trim();
            TAX_AMT2 = LINE[ 17].Trim();
            INC_TYPE_PND2 = LINE[ 18].Trim();
            PAY_CON2 = LINE[ 19].Trim();
            PAID_DATE3 = LINE[ 20].Trim();
            TAX_RATE3 = LINE[ 21].Trim();
            PAID_AMT3 = LINE[ 22].Trim();
            TAX_AMT3 = LINE[ 23].Trim();
            INC_TYPE_PND3 = LINE[ 24].Trim();
            PAY_CON3 = LINE[ 25].Trim();
            BUILD_NAME = LINE[ 26].Trim();
            ROOM_NO = LINE[ 27].Trim();
            FLOOR_NO = LINE[ 28].Trim();
            VILLAGE_NAME = LINE[ 29].Trim();
            ADD_NO = LINE[ 30].Trim();
            MOO_NO = LINE[ 31].Trim();
            SOI = LINE[ 32].Trim();
            STREET_NAME = LINE[ 33].Trim();
            TAMBON = LINE[ 34].Trim();
            AMPHUR = LINE[ 35].Trim();
            PROVINCE = LINE[ 36].Trim();
            POSTAL_CODE = LINE[ 37].Trim();
            // The old layout carries no YAEK column, so it is reset to an empty string.
            YAEK = "";
        }

        public void LineToDetailNew()
        {
            DETAIL = LINE[ 0].Trim();
            SEQ_NO = LINE[ 1].Trim();
            BRANCH_NO2 = LINE[ 2].Trim();
            PIN = LINE[ 3].Trim();
            TIN = LINE[ 4].Trim();
            TITLE_NAME = LINE[ 5].Trim();
            FNAME = LINE[ 6].Trim();
            SNAME = LINE[ 7].Trim();
            PAID_DATE1 = LINE[ 8].Trim();
            TAX_RATE1 = LINE[ 9].Trim();
            PAID_AMT1 = LINE[ 10].Trim();
            TAX_AMT1 = LINE[ 11].Trim();
            INC_TYPE_PND1 = LINE[ 12].Trim();
            PAY_CON1 = LINE[ 13].Trim();
            PAID_DATE2 = LINE[ 14].Trim();
            TAX_RATE2 = LINE[ 15].Trim();
            PAID_AMT2 = LINE[ 16].Trim();
            TAX_AMT2 = LINE[ 17].Trim();
            INC_TYPE_PND2 = LINE[ 18].Trim();
            PAY_CON2 = LINE[ 19].Trim();
            PAID_DATE3 = LINE[ 20].Trim();
            TAX_RATE3 = LINE[ 21].Trim();
            PAID_AMT3 = LINE[ 22].Trim();
            TAX_AMT3 = LINE[ 23].Trim();
            INC_TYPE_PND3 = LINE[ 24].Trim();
            PAY_CON3 = LINE[ 25].Trim();
            BUILD_NAME = LINE[ 26].Trim();
            ROOM_NO = LINE[ 27].Trim();
            FLOOR_NO = LINE[ 28].Trim();
            VILLAGE_NAME = LINE[ 29].Trim();
            ADD_NO = LINE[ 30].Trim();
            MOO_NO = LINE[ 31].Trim();
            SOI = LINE[ 32].Trim();
            // YAEK takes column 33, so this layout needs 39 entries. An old 38-column line would
            // misplace every field from here on and then fail at index 38.
            YAEK = LINE[ 33].Trim();
            STREET_NAME = LINE[ 34].Trim();
            TAMBON = LINE[ 35].Trim();
            AMPHUR = LINE[ 36].Trim();
            PROVINCE = LINE[ 37].Trim();
            POSTAL_CODE = LINE[ 38].Trim();
        }
        #endregion
    }
}
