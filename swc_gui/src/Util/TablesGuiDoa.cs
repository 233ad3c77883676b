/*
 * Drops a named table from gui-db.db, logging rather than throwing when the statement fails.
 */
using log4net;
using zenrevel;
using System;

namespace swc_gui.Util
{
    class TablesGuiDoa
    {
        private void dropTableGui(String tableName)
        {
            // The name is placed into the statement as is, without quoting or escaping.
            String sql = string.Format(@"DROP TABLE {0};", tableName);
            try
            {
                SQLiteHelper.Execute("Data Source=gui-db.db;Version=3;", sql);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
