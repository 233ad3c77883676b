/*
 * Runs SQL against a SQLite database given its connection string, opening a new connection for
 * each call and closing it before returning. Execute returns the number of rows changed, and
 * Select returns the rows as a standalone DataTable. Both attach the optional parameters to the
 * command and wrap any failure the same way.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.IO;

namespace zenrevel
{
    public class SQLiteHelper
    {
        // Method ใช้รันคำสั่ง ระหว่างรัน ว่า SQL คืออะไร

        public static int Execute(string conn, string sql)
        {
            // The null binds to the params array itself, so the overload below sees param == null
            // and adds no parameters.
            return Execute(conn, sql, null);
        }

        // Method ใช้รันคำสั่ง ระหว่างรัน ว่า SQL คืออะไร พร้อม parameter
        public static int Execute(string conn, string sql, params IDataParameter[] param)
        {
            // ประกาศตัวแปร
            int rtn_value = 0;

            try
            {
                // สร้าง Connection
                using (SQLiteConnection connection = new SQLiteConnection(conn))
                {
                    // เปิด Connection
                    connection.Open();

                    // สร้าง Command โดยมีคำสั่ง sql ของ Conneection ดั้งกล่าว
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                    {
                        if (param != null)
                        {
                            foreach (IDataParameter parameter in param)
                            {
                                cmd.Parameters.Add(parameter);
                            }
                        }

                        // ให้ rtn_value ทำงาน
                        rtn_value = cmd.ExecuteNonQuery();
                        // เคลียคำสั่งออกจาก connection
                        cmd.Parameters.Clear();
                    }
                    // ปิด connection
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // ป้องกันการผิดพลาดในการรันคำสั่ง
                Logger.Log(ex);
                // Failures are logged, then rethrown as a plain Exception with the same message.
                // The original exception type is not kept, so callers can catch only Exception.
                throw new Exception(ex.Message);
            }

            // return ค่า rtn_value ที่รับมา
            return rtn_value;
        }

        public static DataTable Select(string conn, string sql)
        {
            return Select(conn, sql, null);
        }

        public static DataTable Select(string conn, string sql, params IDataParameter[] param)
        {
            DataTable dataTable = new DataTable();

            try
            {

                using (SQLiteConnection connection = new SQLiteConnection(conn))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                    {

                        if (param != null)
                        {
                            foreach (IDataParameter parameter in param)
                            {
                                cmd.Parameters.Add(parameter);
                            }
                        }

                        SQLiteDataReader dataReader = cmd.ExecuteReader();

                        // Loading through a DataSet with EnforceConstraints off stops key or null
                        // constraints taken from the reader's schema from failing the load. The
                        // table is removed afterwards, so it lives on as a standalone table after
                        // the DataSet is disposed.
                        using (DataSet ds = new DataSet() { EnforceConstraints = false })
                        {
                            ds.Tables.Add(dataTable);
                            dataTable.Load(dataReader, LoadOption.OverwriteChanges);
                            ds.Tables.Remove(dataTable);
                        }

                        // Clearing detaches the caller's parameter objects from this command.
                        cmd.Parameters.Clear();
                    }
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // ป้องกันการผิดพลาดในการรันคำสั่ง
                Logger.Log(ex);
                throw new Exception(ex.Message);
            }

            return dataTable;
        }
        /// <summary>
        /// Walks up noOfLevels folders from the assembly folder; for C:\app\bin and 1 it returns
        /// C:\app. Going above the drive root fails, because GetParent returns null there.
        /// </summary>
        private static String currentDirectoryMoveUp(int noOfLevels)
        {
            var path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            // Without this trim, GetParent of a path ending in a separator returns that same
            // folder, so the first step would not move up.
            string currentPath = path.TrimEnd('/', '\\');

            for (int i = 0; i < noOfLevels; i++)
            {
                currentPath = Directory.GetParent(currentPath).ToString();
            }

            return currentPath;
        }
    }
}
