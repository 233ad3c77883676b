/*
 * Maps one split record line onto a detail object whose INC_TYPE_PND must fall between 2 and 5.
 * Once LINE, which is not declared here, is filled, one of two methods trims every column into a
 * property. LineToDetailOld reads the older column layout and LineToDetailNew the newer one. Both
 * layouts agree up to SOI. The newer layout inserts YAEK at column 22, which moves the street,
 * tambon, amphur, province and postal code columns one place right.
 */
using solmetix.BL;
using solmetix.Common;
using solmetix.Models;
using solmetix.Validation;
using System.ComponentModel.DataAnnotations;
using zenrevel.Ext;

namespace solmetix
{
    public class PND2ADetail : PND2DetailFile
    {
        [Optional(80)]
        public string SNAME { get; set; }

        /// <summary>
        /// This range is one value narrower than in PND2Detail, which accepts 1 to 5, so "1" passes
        /// there but fails here.
        /// </summary>
        [Mandatory]
        [Range(2, 5, ErrorMessage = "INC_TYPE_PND is in wrong format")]
        public string INC_TYPE_PND { get; set; }

        #region [Line to Object]
        /// <summary>
        /// Set values from LINE[] to Defined [Field] on Old PND.
        /// </summary>
        public void LineToDetailOld()
        {
            // LINE needs at least 27 entries (indices 0 to 26). A shorter array throws
            // IndexOutOfRangeException, and a null entry throws on Trim.
            DETAIL = LINE[ 0].Trim();
            SEQ_NO = LINE[ 1].Trim();
            BRANCH_NO2 = LINE[ 2].Trim();
            PIN = LINE[ 3].Trim();
            TIN = LINE[ 4].Trim();
            ACC_NO = LINE[ 5].Trim();
            TITLE_NAME = LINE[ 6].Trim();
            FNAME = LINE[ 7].Trim();
            SNAME = LINE[ 8].Trim();
            PAID_DATE = LINE[ 9].Trim();
            TAX_RATE = LINE[ 10].Trim();
            PAID_AMT = LINE[ 11].Trim();
            TAX_AMT = LINE[ 12].Trim();
            INC_TYPE_PND = LINE[ 13].Trim();
            PAY_CON = LINE[ 14].Trim();
            BUILD_NAME = LINE[ 15].Trim();
            ROOM_NO = LINE[ 16].Trim();
            FLOOR_NO = LINE[ 17].Trim();
            VILLAGE_NAME = LINE[ 18].Trim();
            ADD_NO = LINE[ 19].Trim();
            MOO_NO = LINE[ 20].Trim();
            SOI = LINE[ 21].Trim();
            STREET_NAME = LINE[ 22].Trim();
            TAMBON = LINE[ 23].Trim();
            AMPHUR = LINE[ 24].Trim();
            PROVINCE = LINE[ 25].Trim();
            POSTAL_CODE = LINE[ 26].Trim();
            // The old layout has no YAEK column, so the value is cleared here rather than left
            // over from any earlier mapping on the same object.
            YAEK = "";
        }

        public void LineToDetailNew()
        {
            DETAIL = LINE[ 0].Trim();
            SEQ_NO = LINE[ 1].Trim();
            BRANCH_NO2 = LINE[ 2].Trim();
            PIN = LINE[ 3].Trim();
            TIN = LINE[ 4].Trim();
            ACC_NO = LINE[ 5].Trim();
            TITLE_NAME = LINE[ 6].Trim();
            FNAME = LINE[ 7].Trim();
            SNAME = LINE[ 8].Trim();
            PAID_DATE = LINE[ 9].Trim();
            TAX_RATE = LINE[ 10].Trim();
            PAID_AMT = LINE[ 11].Trim();
            TAX_AMT = LINE[ 12].Trim();
            INC_TYPE_PND = LINE[ 13].Trim();
            PAY_CON = LINE[ 14].Trim();
            BUILD_NAME = LINE[ 15].Trim();
            ROOM_NO = LINE[ 16].Trim();
            FLOOR_NO = LINE[ 17].Trim();
            VILLAGE_NAME = LINE[ 18].Trim();
            ADD_NO = LINE[ 19].Trim();
            MOO_NO = LINE[ 20].Trim();
            SOI = LINE[ 21].Trim();
            // YAEK takes column 22 here, so STREET_NAME moves from 22 to 23 and the line needs at
            // least 28 entries.
            YAEK = LINE[ 22].Trim();
            STREET_NAME = LINE[ 23].Trim();
            TAMBON = LINE[ 24].Trim();
            AMPHUR = LINE[ 25].Trim();
            PROVINCE = LINE[ 26].Trim();
            POSTAL_CODE = LINE[ 27].Trim();
        }

        #endregion
    }
}
