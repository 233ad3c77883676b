/*
 * Holds one PND1AS detail record on top of PND12DetailMaster, with its own SNAME and INC_TYPE_PND
 * and two fill methods. LineToDetailOld maps a 26-field line and sets YAEK to "". LineToDetailNew
 * maps a 27-field line that carries YAEK at index 21 and shifts STREET_NAME to POSTAL_CODE one
 * index later. The validation attributes on the properties only see what the chosen method wrote.
 */
using System;
using System.ComponentModel.DataAnnotations;

using solmetix.Validation;

namespace solmetix {
    public class PND1ASDetail : PND12DetailMaster {
        [Mandatory(80, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String SNAME { set; get; }
        /// <summary>
        /// Accepts string values that convert to an integer from 1 to 5. "0" or "9" fails with the
        /// message shown.
        /// </summary>
        [Range(1, 5, ErrorMessage = "INC_TYPE_PND is in wrong format")]
        [Mandatory(1, 0, 0, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public String INC_TYPE_PND { set; get; }

        /// <summary>
        /// Indices 0 to 25 are read. The last index reached is 25, so a 25-entry LINE throws
        /// IndexOutOfRangeException at POSTAL_CODE.
        /// </summary>
        public void LineToDetailOld() {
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
            // Cleared so the 26-field layout never leaves a YAEK from an earlier call on this
            // object.
            YAEK = "";
        }

        /// <summary>
        /// Identical to LineToDetailOld up to SOI. From index 21 on, each field sits one place
        /// later: the old layout has STREET_NAME at LINE[21], and this one has it at LINE[22].
        /// </summary>
        public void LineToDetailNew() {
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
            YAEK = LINE[21].Trim();
            STREET_NAME = LINE[22].Trim();
            TAMBON = LINE[23].Trim();
            AMPHUR = LINE[24].Trim();
            PROVINCE = LINE[25].Trim();
            POSTAL_CODE = LINE[26].Trim();
        }
    }
}
