/*
 * Drops selected tables from the log database. It first lists the existing tables from
 * SQLITE_MASTER, so only names that actually exist reach DROP TABLE.
 */
using zenrevel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace swc_gui.Util
{
    class TablesLogDoa
    {
        public void deleteTable(List<string> tableNamesArray)
        {
            String sql = @"SELECT name FROM SQLITE_MASTER WHERE TYPE='table'";
            try
            {
                DataTable results = SQLiteHelper.Select(Program.logConnectionString, sql);
                foreach (DataRow row in results.Rows)
                {
                    // Names are upper-cased, and Equals is case-sensitive, so entries in
                    // tableNamesArray match only if they are written in upper case.
                    String tableName = Helper.obj2str(row["name"]).ToUpper();
                    if (tableNamesArray.Any(x => x.Equals(tableName)))
                    {
                        // Each drop logs its own failure, so one failed table does not stop the
                        // loop. A null list makes Any throw, and the outer catch logs that.
                        dropTable(tableName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void dropTable(String tableName)
        {
            String sql = string.Format(@"DROP TABLE {0};", tableName);
            try
            {
                SQLiteHelper.Execute(Program.logConnectionString, sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
