/*
 * Reads and writes rows of the EMPLOYEE_PROFILE table in the database at
 * Program.logConnectionString, keyed by the NID, EMPLOYEE_NID and BRANCH triple. Each method
 * builds SQL text by formatting model values into quoted literals after escapeSql doubles their
 * single quotes, then passes that text to SQLiteHelper. Failures are logged and turned into false
 * or an empty DataTable, so a caller cannot tell an error from a missing row. The two lookups
 * left-join RDBTITLE so that TITLE_CODE comes back with its description.
 */
using dranolix;
using zenrevel;
using System;
using System.Data;
using System.Linq;

namespace swc_gui.Util
{
    class EmployeeDao
    {
        /// <summary>
        /// Doubles each single quote so that a string stays inside its '...' literal, for example
        /// O'Neil becomes O''Neil. Non-string values are returned unchanged and are formatted by
        /// their own ToString; a null becomes an empty literal ''.
        /// </summary>
        private static object escapeSql(object value)
        {
            String text = value as String;
            return text == null ? value : text.Replace("'", "''");
        }

        /// <summary>
        /// True only when at least one row has the same NID, EMPLOYEE_NID and BRANCH; a query error
        /// also yields false.
        /// </summary>
        public bool chkEmployeeExists(EmployeeProfileModel data)
        {
            bool result = false;
            String sql = string.Format(" SELECT 'x' FROM EMPLOYEE_PROFILE WHERE NID = '{0}' AND EMPLOYEE_NID = '{1}' AND BRANCH = '{2}';", escapeSql(data.NID), escapeSql(data.EMPLOYEE_NID), escapeSql(data.BRANCH));
            try
            {
                DataTable results = SQLiteHelper.Select(Program.logConnectionString, sql);
                result = results.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Placeholders {0} to {20} follow the column list in order, so a new column needs a
        /// matching placeholder and argument at the same position. Returns true when at least one
        /// row was inserted; an insert that fails, for example on a constraint, is logged and gives
        /// false.
        /// </summary>
        public bool insEmployee(EmployeeProfileModel data)
        {
            String query = string.Format(@"
                            INSERT INTO EMPLOYEE_PROFILE (
                                NID,
                                BRANCH,
	                            EMPLOYEE_NID,
	                            TITLE_CODE,
	                            FIRST_NAME,
	                            LAST_NAME,
	                            BUILD_NAME,
	                            ROOM_NO,
	                            FLOOR_NO,
	                            VILLAGE_NAME,
	                            ADD_NO,
	                            MOO_NO,
	                            SOI,
	                            STREET_NAME,
	                            MOI_CODE,
                                TAMBON_NAME,
                                DISTRICT_NAME,
                                PROVINCE_NAME,
	                            POSTAL_CODE,
	                            CREATE_USERID,
	                            CREATE_DATE)
                             VALUES ('{0}',
	                            '{1}',
	                            '{2}',
	                            '{3}',
	                            '{4}',
	                            '{5}',
	                            '{6}',
	                            '{7}',
	                            '{8}',
	                            '{9}',
	                            '{10}',
	                            '{11}',
	                            '{12}',
	                            '{13}',
	                            '{14}',
	                            '{15}',
	                            '{16}',
                                '{17}',
	                            '{18}',
	                            '{19}',
	                            '{20}');
                        ", escapeSql(data.NID), escapeSql(data.BRANCH), escapeSql(data.EMPLOYEE_NID), escapeSql(data.TITLE_CODE), escapeSql(data.FIRST_NAME), escapeSql(data.LAST_NAME), escapeSql(data.BUILD_NAME), escapeSql(data.ROOM_NO), escapeSql(data.FLOOR_NO), escapeSql(data.VILLAGE_NAME), escapeSql(data.ADD_NO), escapeSql(data.MOO_NO), escapeSql(data.SOI), escapeSql(data.STREET_NAME), escapeSql(data.MOI_CODE), escapeSql(data.TAMBON_NAME), escapeSql(data.DISTRICT_NAME), escapeSql(data.PROVINCE_NAME), escapeSql(data.POSTAL_CODE), escapeSql(data.CREATE_USERID), escapeSql(data.CREATE_DATE));

            try
            {
                int isComplete = SQLiteHelper.Execute(Program.logConnectionString, query);
                return isComplete > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("Error Insert Database log.db Table EMPLOYEE_PROFILE");
                Logger.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Placeholder numbering differs from insEmployee: here {1} is EMPLOYEE_NID and BRANCH is
        /// the last argument, {20}. The three key columns are only matched, never changed. A key
        /// with no matching row affects zero rows and returns false, the same result as an error.
        /// </summary>
        public bool updEmployee(EmployeeProfileModel data)
        {
            String query = string.Format(@"
                            UPDATE EMPLOYEE_PROFILE SET TITLE_CODE = '{2}',
	                            FIRST_NAME = '{3}',
	                            LAST_NAME = '{4}',
	                            BUILD_NAME = '{5}',
	                            ROOM_NO = '{6}',
	                            FLOOR_NO = '{7}',
	                            VILLAGE_NAME = '{8}',
	                            ADD_NO = '{9}',
	                            MOO_NO = '{10}',
	                            SOI = '{11}',
	                            STREET_NAME = '{12}',
	                            MOI_CODE = '{13}',
                                TAMBON_NAME = '{14}',
                                DISTRICT_NAME = '{15}',
                                PROVINCE_NAME = '{16}',
	                            POSTAL_CODE = '{17}',
	                            UPD_USERID = '{18}',
	                            UPD_DATE = '{19}'
                             WHERE NID = '{0}' AND EMPLOYEE_NID = '{1}' AND BRANCH = '{20}' ;
                        ", escapeSql(data.NID), escapeSql(data.EMPLOYEE_NID), escapeSql(data.TITLE_CODE), escapeSql(data.FIRST_NAME), escapeSql(data.LAST_NAME), escapeSql(data.BUILD_NAME), escapeSql(data.ROOM_NO), escapeSql(data.FLOOR_NO), escapeSql(data.VILLAGE_NAME), escapeSql(data.ADD_NO), escapeSql(data.MOO_NO), escapeSql(data.SOI), escapeSql(data.STREET_NAME), escapeSql(data.MOI_CODE), escapeSql(data.TAMBON_NAME), escapeSql(data.DISTRICT_NAME), escapeSql(data.PROVINCE_NAME), escapeSql(data.POSTAL_CODE), escapeSql(data.UPD_USERID), escapeSql(data.UPD_DATE), escapeSql(data.BRANCH));

            try
            {
                int isComplete = SQLiteHelper.Execute(Program.logConnectionString, query);
                return isComplete > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("Error Update Database log.db Table EMPLOYEE_PROFILE");
                Logger.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes by the same three-column key; zero deleted rows returns false.
        /// </summary>
        public bool delEmployee(EmployeeProfileModel data)
        {
            String query = string.Format(@"DELETE FROM EMPLOYEE_PROFILE WHERE NID = '{0}' AND EMPLOYEE_NID = '{1}' AND BRANCH = '{2}';", escapeSql(data.NID), escapeSql(data.EMPLOYEE_NID), escapeSql(data.BRANCH));
            try
            {
                int isComplete = SQLiteHelper.Execute(Program.logConnectionString, query);
                return isComplete > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                return false;
            }
        }
        public DataTable getNidWhldData(String NidWhld)
        {
            // Dashes are removed so that a formatted ID such as 1-2345-67890-12-3 is searched as
            // 1234567890123.
            NidWhld = Helper.obj2str(NidWhld).Replace("-", "");
            DataTable results = new DataTable();
            // If no RDBTITLE row matches, DESCRIPTION is NULL, and SQLite's || then makes the
            // whole EMPLOYEE_NAME NULL. The description is joined straight onto FIRST_NAME with no
            // space between them.
            String sql = @" SELECT e.EMPLOYEE_NID, t.DESCRIPTION || e.FIRST_NAME || ' ' || e.LAST_NAME AS EMPLOYEE_NAME
                            FROM EMPLOYEE_PROFILE AS e left join RDBTITLE AS t on e.TITLE_CODE = t.TITLE_CODE
                            ";
            // A non-empty value is matched as a substring anywhere in EMPLOYEE_NID. An empty value
            // lists every employee.
            if (!String.IsNullOrEmpty(NidWhld))
            {
                sql += " WHERE e.EMPLOYEE_NID LIKE '%" + escapeSql(NidWhld) + "%' " +
                        " order by t.TITLE_CODE,e.FIRST_NAME, e.LAST_NAME";
            }else{
                 sql += " order by t.TITLE_CODE,e.FIRST_NAME, e.LAST_NAME";
            }

            try
            {
                results = SQLiteHelper.Select(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                // On error the DataTable created above is returned, and it has no columns.
                Logger.Error(ex);
            }
            return results;
        }

        /// <summary>
        /// Matches EMPLOYEE_NID exactly after the same dash removal, and returns every column a
        /// caller needs to refill the form. An empty value matches only rows whose EMPLOYEE_NID is
        /// ''.
        /// </summary>
        public DataTable getNidWhldDataByNidWhld(String NidWhld)
        {
            NidWhld = Helper.obj2str(NidWhld).Replace("-", "");
            DataTable results = new DataTable();
            String sql = @" SELECT e.NID, e.BRANCH, e.EMPLOYEE_NID, t.TITLE_CODE, t.DESCRIPTION AS TITLE_NAME, e.FIRST_NAME, e.LAST_NAME, e.BUILD_NAME, e.ROOM_NO, e.FLOOR_NO, e.VILLAGE_NAME, e.ADD_NO, e.MOO_NO, e.SOI, e.STREET_NAME, e.MOI_CODE, e.TAMBON_NAME, e.DISTRICT_NAME, e.PROVINCE_NAME, e.POSTAL_CODE
                            FROM EMPLOYEE_PROFILE AS e left join RDBTITLE AS t on e.TITLE_CODE = t.TITLE_CODE
                            WHERE e.EMPLOYEE_NID = '" + escapeSql(NidWhld) + "' "+
                            " order by t.TITLE_CODE,e.FIRST_NAME, e.LAST_NAME";
            try
            {
                results = SQLiteHelper.Select(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return results;
        }
    }
}
