/*
 * Looks up a message text by code in a local SQLite table and turns escape pairs in it into
 * characters. The code itself is returned when no row matches or the query throws.
 */
using System;
using System.Linq;
using System.Data;

using log4net;

using zenrevel;

namespace solmetix {
    class MessageDoa {
        public static String getMessage(String codeMessage) {
            // A null code becomes an empty string, and each single quote is doubled: O'K is sent
            // as 'O''K'.
            String sql = "SELECT MESSAGE FROM ERRORWARNMSG WHERE CODE = '" + (codeMessage ?? "").Replace("'", "''") + "'";
            String message = codeMessage;
            try {
                // If several rows match, the loop keeps the last MESSAGE read.
                foreach (DataRow datarow in global::zenrevel.SQLiteHelper.Select("Data Source=..\\swc_gui\\gui-db.db;Version=3;", sql).Rows) {
                    message = Helper.obj2str(datarow["MESSAGE"]);
                }
            } catch (Exception ex) {
                LoggerConvert.Error(ex.Message);
            }
            // A stored "a\nb" becomes two lines; "\t" becomes three spaces, "\d" a double quote
            // and "\s" a single quote.
            return message.Replace("\\n", Environment.NewLine).Replace("\\t", "   ").Replace("\\d", "\"").Replace("\\s", "'");
        }
    }
}
