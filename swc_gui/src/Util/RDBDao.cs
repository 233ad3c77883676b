/*
 * Maintains three reference tables in the log database, RDBTITLE, RDBMOI and MOIPOSTCODE, each
 * through the same trio: delete every row, insert one row per model with INUSE fixed at 1, and
 * stamp UPD_DATE on all rows. Every method returns the affected row count from
 * SQLiteHelper.Execute, and returns 0 after logging any exception. updOtherData instead runs a
 * caller-supplied statement against gui-db.db.
 */
using dranolix;
using zenrevel;
using System;
using System.Globalization;

namespace swc_gui.Util
{
    class RDBDao
    {
        private static object escapeSql(object value)
        {
            String text = value as String;
            return text == null ? value : text.Replace("'", "''");
        }

        public int truncateRDBTitle()
        {
            // Has no WHERE clause, so every row is removed; the return value is the number of
            // deleted rows.
            String sql = @"DELETE FROM RDBTITLE ";
            int result = 0;
            try
            {
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
        public int insRDBTitle(RDBTitleModel data)
        {
            String sql = @"INSERT INTO RDBTITLE (TITLE_CODE,TAXPAYER_TYPE,INUSE,DESCRIPTION) VALUES ('" + escapeSql(data.TITLE_CODE) + "', '" + escapeSql(data.TAXPAYER_TYPE) + "',1, '" + escapeSql(data.DESCRIPTION) + "')";
            int result = 0;
            try
            {
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
        public int updateRDBTitle()
        {
            int result = 0;
            try
            {
                // The th-TH culture formats with the Thai Buddhist calendar, so the stored year is
                // 543 greater than the Gregorian year. Every row gets the same value, because the
                // statement has no WHERE clause.
                String sql = @"UPDATE RDBTITLE set UPD_DATE='" + DateTime.Now.ToString("yyyy-MM-dd", new CultureInfo("th-TH")) + "' ";
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }

        public int truncateRDBMOI()
        {
            // Clears all of RDBMOI. Until rows are inserted again, ProvinceDao lookups find
            // nothing.
            String sql = @"DELETE FROM RDBMOI ";
            int result = 0;
            try
            {
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
        public int insRDBMOI(RDBMOIModel data)
        {
            String sql = @"INSERT INTO RDBMOI (MOI_CODE,MOI_NAME,INUSE,OFFICE_CODE) VALUES ('" + escapeSql(data.MOI_CODE) + "', '" + escapeSql(data.MOI_NAME) + "',1, '" + escapeSql(data.OFFICE_CODE) + "')";
            int result = 0;
            try
            {
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
        public int updateRDBMOI()
        {
            int result = 0;
            try
            {
                String sql = @"UPDATE RDBMOI set UPD_DATE='" + DateTime.Now.ToString("yyyy-MM-dd", new CultureInfo("th-TH")) + "' ";
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Clears all of MOIPOSTCODE; getPastalCode returns an empty string until rows are
        /// reinserted.
        /// </summary>
        public int truncateMOIPOSTCODE()
        {
            String sql = @"DELETE FROM MOIPOSTCODE ";
            int result = 0;
            try
            {
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
        public int insMOIPOSTCODE(MOIPOSTCODEModel data)
        {
            String sql = @"INSERT INTO MOIPOSTCODE (MOI_CODE,POSTAL_CODE,INUSE) VALUES ('" + escapeSql(data.MOI_CODE) + "', '" + escapeSql(data.POSTAL_CODE) + "',1)";
            int result = 0;
            try
            {
                result = SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// Runs arbitrary SQL text against gui-db.db rather than the log database.
        /// </summary>
        public int updOtherData(String sql)
        {
            int result = 0;
            try
            {
                // Every double quote is stripped before execution, so quoted identifiers and any
                // literal that contains one are changed.
                sql = sql.Replace("\"", string.Empty);
                result = SQLiteHelper.Execute("Data Source=gui-db.db;Version=3;", sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }
    }
}
