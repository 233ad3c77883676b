/*
 * Records log entries and file-conversion statuses in a SQLite database, log.db, and reads message
 * texts and file statuses back from it. The database sits in the parent of the folder that holds
 * the running assembly. Each public method rebuilds that path, opens its own connection and closes
 * it before returning, so calls share no connection or other state. InsertLog uses getErrorWarnMsg
 * to turn an error code into the stored text, InsertConvertProcess keeps one status row per file
 * name, and getFile and getFileStatus read the rows it writes.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace zenrevel
{
    public class LogUtils
    {
        public const string guiConnectionString = "Data Source=..\\swc_gui\\gui-db.db;Version=3;";

        public static void InsertLog(string date, string errCode, string message, string description)
        {
            // Logger receives the caller's original message, which can differ from the text stored
            // below because that text can be replaced from ERRORWARNMSG.
            Logger.Log(errCode, message, description);

            var path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            DirectoryInfo dir = new DirectoryInfo(path);
            // For an assembly in C:\app\bin, pathDB is C:\app\log.db.
            string pathDB = dir.Parent.FullName + "\\log.db";
            string connectionString = @"Data Source=" + pathDB + ";Version=3;";

            using (SQLiteConnection connLog = new SQLiteConnection(connectionString))
            {
                connLog.Open();

                getErrorWarnMsg(errCode);
                // Any errCode other than the empty string, null included, replaces the message
                // with the ERRORWARNMSG text for that code. When no row matches, the lookup
                // returns null and the message column is stored as an empty string.
                if (errCode != "")
                {
                    message = getErrorWarnMsg(errCode);
                }


                // The insert names no columns, so LOG must have exactly four columns in the order
                // date, code, message, description.
                string sql = "insert into LOG values(@date, @errCode, @message, @description)";
                using (SQLiteCommand com = new SQLiteCommand(sql, connLog))
                {
                    // Null arguments are bound as empty strings, so this method never writes NULL
                    // into these columns.
                    com.Parameters.AddWithValue("@date", date ?? string.Empty);
                    com.Parameters.AddWithValue("@errCode", errCode ?? string.Empty);
                    com.Parameters.AddWithValue("@message", message ?? string.Empty);
                    com.Parameters.AddWithValue("@description", description ?? string.Empty);
                    com.ExecuteNonQuery();
                }

                connLog.Close();
            }
        }
        public static void InsertConvertProcess(string fileName, string status)
        {
            Logger.Log(fileName, status);

            var path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            DirectoryInfo dir = new DirectoryInfo(path);
            string pathDB = dir.Parent.FullName + "\\log.db";
            // Deleting before inserting replaces any earlier row for the same file name, so a new
            // status overwrites the old one instead of adding a second row.
            string sqlDelete = "DELETE FROM FILE  WHERE FILENAME = @fileName";
            string sql = "insert into FILE (FILENAME,FILESTATUS) values(@fileName, @status)";
            string connectionString = @"Data Source=" + pathDB + ";Version=3;";

            using (SQLiteConnection connLog = new SQLiteConnection(connectionString))
            using (SQLiteCommand comd = new SQLiteCommand(sqlDelete, connLog))
            using (SQLiteCommand com = new SQLiteCommand(sql, connLog))
            {
                comd.Parameters.AddWithValue("@fileName", fileName ?? string.Empty);

                connLog.Open();
                comd.ExecuteNonQuery();

                com.Parameters.AddWithValue("@fileName", fileName ?? string.Empty);
                com.Parameters.AddWithValue("@status", status ?? string.Empty);
                com.ExecuteNonQuery();

                connLog.Close();
            }
            
        }
        /// <summary>
        /// Looks up the MESSAGE column of ERRORWARNMSG for a code. The loop keeps the last matching
        /// row, and the method returns null when no row matches.
        /// </summary>
        public static string getErrorWarnMsg(string code)
        {
            var path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            DirectoryInfo dir = new DirectoryInfo(path);
            string pathDB = dir.Parent.FullName + "\\log.db";

            string sql = "SELECT * FROM ERRORWARNMSG WHERE CODE = @code";
            string msg = null;
            string connectionString = @"Data Source=" + pathDB + ";Version=3;";

            using (SQLiteConnection connLog = new SQLiteConnection(connectionString))
            using (SQLiteCommand com = new SQLiteCommand(sql, connLog))
            {
                com.Parameters.AddWithValue("@code", code ?? string.Empty);

                connLog.Open();

                using (SQLiteDataReader reader = com.ExecuteReader())
                while (reader.Read())
                {
                    msg = reader["MESSAGE"].ToString();
                }

                connLog.Close();
            }
            return msg;
        }

        /// <summary>
        /// Counts FILE rows whose names start with six of the arguments joined by underscores; for
        /// F1, 9, 0, Y, P, T the pattern is F1_9_0_Y_P_T%. In LIKE each underscore also matches any
        /// single character, and % matches any remaining text. COUNT(*) always yields one row, so
        /// the result is a count string such as "0", not null.
        /// </summary>
        public static String getFile(string formCode, string nid, string branchNo, string year, string period, string formType, string noOfSend)
        {
            string sql = "SELECT COUNT(*) as ROWS FROM File WHERE FILENAME like @pattern";
            string data = null;

            // The same log.db as InsertConvertProcess, in the parent of the assembly folder.
            string connectionString = @"Data Source=" + new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\").Parent.FullName + "\\log.db;Version=3;";

            using (SQLiteConnection sqliteConn = new SQLiteConnection(connectionString))
            using (SQLiteCommand com = new SQLiteCommand(sql, sqliteConn))
            {
                com.Parameters.AddWithValue("@pattern", formCode + "_" + nid + "_" + branchNo + "_" + year + "_" + period + "_" + formType + "%");

                sqliteConn.Open();

                using (SQLiteDataReader reader = com.ExecuteReader())
                while (reader.Read())
                {
                    data = reader["ROWS"].ToString();
                }

                sqliteConn.Close();
            }
            return data;
        }
        /// <summary>
        /// Returns the FILESTATUS stored for an exact file name, or an empty string when no row
        /// matches; if several rows match, the last one read wins.
        /// </summary>
        public static String getFileStatus(string FileName)
        {
            string status = "";

            string sql = "select FILESTATUS FROM FILE  WHERE FILENAME = @fileName";

            // The same log.db as InsertConvertProcess, in the parent of the assembly folder.
            string connectionString = @"Data Source=" + new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\").Parent.FullName + "\\log.db;Version=3;";

            using (SQLiteConnection sqliteConn = new SQLiteConnection(connectionString))
            using (SQLiteCommand com = new SQLiteCommand(sql, sqliteConn))
            {
                com.Parameters.AddWithValue("@fileName", FileName ?? string.Empty);

                sqliteConn.Open();

                using (SQLiteDataReader reader = com.ExecuteReader())
                while (reader.Read())
                {
                    status = reader["FILESTATUS"].ToString();
                }

                sqliteConn.Close();
            }

            return status;

        }
    }
}
