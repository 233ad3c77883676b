/*
 * Reads Excel workbooks through OLE DB into DataSet and DataTable objects. Connection strings use
 * the ACE provider when the trimmed, lowercased path ends in "x" and the Jet provider otherwise.
 * ToDataSet fills one table per sheet, and ReadExcelFile keeps its first table and drops rows
 * whose first cell is blank. PndToDataDataSet picks between two layouts: for format 2.0 it reads
 * one header row and the whole sheet as details over separate connections, otherwise it uses
 * ReadExcelFile. Exceptions raised while a connection is open or queried become null return
 * values.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace zenrevel
{
    public class ExcelHelper
    {

        /// <summary>
        /// hasHeader maps to HDR=YES or NO, so with false the first sheet row is kept as data.
        /// Paging through Fill(startRecord, maxRecord) applies only when maxRecord is above -1 and
        /// startRecord is not negative; e.g. startRecord 10 and maxRecord 5 keep rows 10 to 14 of
        /// each sheet, while the default -1 loads every row. condition is appended as is after the
        /// FROM clause, so it must be empty or a complete clause such as a WHERE.
        /// </summary>
        public static DataSet ToDataSet(string excelFile, bool hasHeader = false, int startRecord = 0, int maxRecord = -1, string condition = "")
        {
            DataSet ds = new DataSet();
            string HDR;
            if (hasHeader == true)
                HDR = "YES";
            else
                HDR = "NO";
            string strExcel;
            OleDbConnection cnn;

            // File names ending in "x" after trimming and lowercasing use the ACE provider, all
            // others Jet; both with the requested header mode.
            if (excelFile.TrimEnd().ToLower().EndsWith("x"))
            {
                // Excel XML
                strExcel = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"{excelFile}\";Extended Properties='Excel 12.0 Xml;HDR={HDR};'";
            }
            else
            {
                //Excel 97~2003
                strExcel = "provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + excelFile + "\";Extended Properties='Excel 8.0;HDR=" + HDR + ";';";
            }
            using (cnn = new OleDbConnection(strExcel))
            {
                // Any exception from opening, schema lookup or filling ends the whole read with
                // null, and tables already filled are discarded.
                try
                {
                    cnn.Open();
                    //遍历Excel文件内部表名,取得Sheet列表
                    DataTable sheetTable = cnn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    foreach (DataRow dr in sheetTable.Rows)
                    {
                        // Only schema entries whose names contain "$" are queried; the others are
                        // skipped.
                        if (dr["TABLE_NAME"].ToString().Contains("$"))//只处理Sheet
                        {
                            string tableName = dr["TABLE_NAME"].ToString();

                            // A name that begins with a quote is taken to end with one too;
                            // dropping the first and last character turns 'My Sheet$' into My
                            // Sheet$ before it is bracketed.
                            if (tableName.StartsWith("'"))
                            {
                                tableName = tableName.Substring(1, tableName.Length - 2);
                            }
                            var sql = $"SELECT * FROM [{tableName}] {condition}";
                            OleDbDataAdapter da = new OleDbDataAdapter(sql, cnn);
                            DataTable dt = new DataTable();
                            if (maxRecord > -1 && startRecord > -1)
                                da.Fill(startRecord, maxRecord, dt);
                            else
                                da.Fill(dt);
                            // Tables are added in schema order and are not given sheet names, so
                            // callers find them by position.
                            ds.Tables.Add(dt);//添加到DataSet中
                        }
                    }
                    return ds;
                }
                catch (Exception e)
                {
                    return null;
                }
                finally
                {
                    cnn.Close();
                }

            }
        }



        /// <summary>
        /// Calls ToDataSet with no header row, so column 0 is sheet column A. Walking backwards
        /// keeps the indexes still to be visited valid whether Delete removes a row at once or only
        /// marks it, and AcceptChanges then drops the marked rows. A row whose column A is DBNull
        /// or only spaces is removed. Returns null when the read failed or found no sheet.
        /// </summary>
        private static DataTable ReadExcelFile(string excelFile)
        {
            DataSet ds = ToDataSet(excelFile);
            if (ds != null && ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dt.Rows[i];
                    if (string.IsNullOrEmpty(obj2str(dr[0])))
                        dr.Delete();
                }
                dt.AcceptChanges();
                return dt;
            }
            else
                return null;
        }


        /// <summary>
        /// Drops rows whose second column (index 1) is DBNull, so the table needs at least two
        /// columns.
        /// </summary>
        private static DataTable StripEmptyRows(DataTable dt)
        {
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (dt.Rows[i][1] == System.DBNull.Value)
                    dt.Rows[i].Delete();
            }
            dt.AcceptChanges();
            return dt;

        }

        /// <summary>
        /// formatVersion must be exactly 2.0 to get the HEADER and DETAIL tables from sheetName.
        /// Any other value returns the first sheet of the workbook, and sheetName is not used.
        /// Returns null when a table cannot be read.
        /// </summary>
        public static DataSet PndToDataDataSet(string path, double formatVersion = 1, string sheetName = "DATA")
        {
            DataSet ds = new DataSet();
            if (formatVersion == 2.0)
            {
                // Both tables are read, each over its own connection, before either is checked; if
                // either read failed the whole result is null.
                DataTable header = HeaderToDataTable(path, sheetName);
                DataTable detail = DetailToDataTable(path, sheetName);
                if (header == null || detail == null)
                    return null;
                ds.Tables.Add(header);
                ds.Tables.Add(detail);
            }
            else
            {
                // Copy detaches the table from the DataSet that ToDataSet built, because a
                // DataTable can belong to only one DataSet and Add would otherwise throw.
                var table = ReadExcelFile(path)?.Copy();
                if (table == null)
                    return null;
                ds.Tables.Add(table);
            }
            return ds;
        }



        /// <summary>
        /// Reads only row 1 with HDR=NO, so the header cells arrive as one data row. The range
        /// width depends on the file-name prefix before the first underscore: PND1 or PND2 read
        /// A1:V1, and PND3 or PND53 read A1:Y1. For example, "PND53_x.xlsx" gives the prefix PND53
        /// and columns A to Y. Any other prefix returns an empty, unnamed table rather than null,
        /// and PndToDataDataSet accepts that table.
        /// </summary>
        private static DataTable HeaderToDataTable(string excelFile, string sheetName)
        {
            DataTable dtHeader = new DataTable();
            using (var cnn = new OleDbConnection(excelFile.TrimEnd().ToLower().EndsWith("x") ?
             $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"{excelFile}\";Extended Properties='Excel 12.0 Xml;HDR=NO;'" :
            "provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + excelFile + "\";Extended Properties='Excel 8.0;HDR=NO;';"))
            {
                try
                {
                    var fileName = Path.GetFileName(
                        excelFile
                        ).Split('_').First();
                    cnn.Open();
                    //遍历Excel文件内部表名,取得Sheet列表
                    DataTable sheetTable = cnn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    //看是哪个PND
                    if (fileName.StartsWith("PND1") || fileName.StartsWith("PND2"))
                    {
                        OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [" + sheetName + "$A1:V1]", cnn);
                        da.Fill(dtHeader);
                        dtHeader.TableName = "HEADER";
                    }
                    if (fileName.StartsWith("PND3") || fileName.StartsWith("PND53"))
                    {
                        OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [" + sheetName + "$A1:Y1]", cnn);
                        da.Fill(dtHeader);
                        dtHeader.TableName = "HEADER";
                    }
                    return dtHeader;
                }
                catch (Exception e)
                {
                    return null;
                }
                finally
                {
                    cnn.Close();
                }
            }


        }
        /// <summary>
        /// Unlike the header read, the ACE string sets HDR=YES, so row 1 supplies column names; the
        /// Jet string sets no HDR and takes the provider's default. Rows whose first cell is blank
        /// are dropped the same way ReadExcelFile drops them, and any failure returns null.
        /// </summary>
        private static DataTable DetailToDataTable(string excelFile, string sheetName)
        {
            DataTable dtDetail = new DataTable();
            using (var cnn = new OleDbConnection(excelFile.TrimEnd().ToLower().EndsWith("x") ?
             $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"{excelFile}\";Extended Properties='Excel 12.0 Xml;HDR=YES;'" :
            "provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + excelFile + "\";Extended Properties=Excel 8.0;"))
            {
                try
                {
                    var fileName = Path.GetFileName(
                        excelFile
                        ).Split('_').First();
                    cnn.Open();
                    //遍历Excel文件内部表名,取得Sheet列表
                    DataTable sheetTable = cnn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                    // The bare "$" suffix selects the whole used range of the named sheet.
                    OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [" + sheetName + "$]", cnn);
                    da.Fill(dtDetail);
                    dtDetail.TableName = "DETAIL";
                    for (int i = dtDetail.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow dr = dtDetail.Rows[i];
                        if (string.IsNullOrEmpty(obj2str(dr[0])))
                            dr.Delete();
                    }
                    dtDetail.AcceptChanges();
                    return dtDetail;
                }
                catch (Exception e)
                {
                    return null;
                }
                finally
                {
                    cnn.Close();
                }
            }


        }

        /// <summary>
        /// Null becomes empty, and DBNull.ToString() is also empty, so both missing cells and
        /// whitespace-only cells test as empty after Trim.
        /// </summary>
        private static string obj2str(object obj)
        {
            if (obj != null)
                return obj.ToString().Trim();

            return string.Empty;
        }
    }
}
