/*
 * Holds one employee record with an NID, branch and EMPLOYEE_NID, plus name, address parts, audit
 * fields and place names, all as strings.
 */
using System;

namespace dranolix
{
    public class EmployeeProfileModel
    {
        public String NID { get; set; }
        public String BRANCH { get; set; }
        public String EMPLOYEE_NID { get; set; }
        public String TITLE_CODE { get; set; }
        public String FIRST_NAME { get; set; }
        public String LAST_NAME { get; set; }
        public String BUILD_NAME { get; set; }
        public String ROOM_NO { get; set; }
        public String FLOOR_NO { get; set; }
        public String VILLAGE_NAME { get; set; }
        public String ADD_NO { get; set; }
        public String MOO_NO { get; set; }
        public String SOI { get; set; }
        public String STREET_NAME { get; set; }
        public String MOI_CODE { get; set; }
        public String POSTAL_CODE { get; set; }
        /// <summary>
        /// Audit users and dates are strings, so no date parsing or format rule applies here.
        /// </summary>
        public String CREATE_USERID { get; set; }
        public String CREATE_DATE { get; set; }
        public String UPD_USERID { get; set; }
        public String UPD_DATE { get; set; }

        /// <summary>
        /// Names kept next to MOI_CODE; nothing here keeps them in step with it.
        /// </summary>
        public String TAMBON_NAME { get; set; }
        public String DISTRICT_NAME { get; set; }
        public String PROVINCE_NAME { get; set; }
    }


    
}
