/*
 * Looks up a display message by code in the ERRORWARNMSG table of gui-db.db and turns the escape
 * markers stored in the text into real characters.
 */
using zenrevel;
using System;
using System.Data;
using System.Linq;

namespace swc_gui.Util
{
    class MessageDoa
    {
        private static object escapeSql(object value)
        {
            String text = value as String;
            return text == null ? value : text.Replace("'", "''");
        }

        public static String getMessage(string codeMessage)
        {
            String sql = @"SELECT MESSAGE FROM ERRORWARNMSG WHERE CODE = '" + escapeSql(codeMessage) + "'";
            // The code itself is the fallback when no row is found or the query fails. If several
            // rows match, the loop keeps the last one.
            String value = codeMessage;
            try
            {
                DataTable results = SQLiteHelper.Select("Data Source=gui-db.db;Version=3;", sql);
                foreach (DataRow row in results.Rows)
                {
                    value = Helper.obj2str(row["MESSAGE"]);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            // Replaces literal two-character markers: \n becomes a newline, \t becomes three
            // spaces, \d a double quote and \s a single quote.
            return value.Replace("\\n", Environment.NewLine).Replace("\\t", "   ").Replace("\\d", "\"").Replace("\\s", "'");
        }
    }
}
