/*
 * Searches the RDBMOI table and the MOIPOSTCODE table in the log database for subdistrict,
 * district and province names, their six-character MOI codes and postal codes. It also splits a
 * free-text address line into those three parts without querying anything. The hierarchy comes
 * from the code itself: the first four characters followed by 00 give the district row, and the
 * first two followed by 0000 give the province row. So a code 123456 joins to 123400 and 120000.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using log4net;
using System.Data.SqlClient;
using zenrevel;
using System.Management;

namespace swc_gui.Util
{
    class ProvinceDao
    {
        private static object escapeSql(object value)
        {
            String text = value as String;
            return text == null ? value : text.Replace("'", "''");
        }

        /// <summary>
        /// With beTumbon set, moiName is matched as a substring of the subdistrict name; otherwise
        /// it is matched against the district name. GROUP BY folds rows whose three names are all
        /// the same. On error an empty, column-less DataTable is returned.
        /// </summary>
        public DataTable getPovinceData(String moiName, bool beTumbon){
            DataTable results = new DataTable();
            String sql = " SELECT tumbon, amphur ,province "
                 + " FROM ("
                 + " Select "
                 + " A.MOI_CODE MOI_CODE, "
                 + " A.MOI_NAME tumbon, "
                 + " B.MOI_NAME amphur, "
                 + " C.MOI_NAME province "
                 + " From RDBMOI A, "
                 + " RDBMOI B, "
                 + " RDBMOI C "
                 + " WHERE SUBSTR(A.MOI_CODE,1,4)||'00' = B.MOI_CODE "
                 + " AND SUBSTR(A.MOI_CODE,1,2)||'0000' = C.MOI_CODE "
                 + " order by A.MOI_CODE) WHERE ";
            if (beTumbon){
                sql += " tumbon like '%"+escapeSql(moiName)+"%' ";
                sql += " GROUP BY tumbon, amphur ,province ";
                sql += " order by province, amphur, tumbon";
            }
            else {
                sql += " amphur like '%" + escapeSql(moiName) + "%' ";
                sql += " GROUP BY tumbon, amphur ,province ";
                sql += " order by province, amphur, tumbon";
            }
            try{
                results = SQLiteHelper.Select(Program.logConnectionString, sql);
            }catch(Exception ex){
                Logger.Error(ex);
            }
            return results;
        }

        public String getMoiCode(String tumbonName, String amphorName, String provinceName){
            // This value is returned unchanged when any name is null or empty, when no row
            // matches, or when the query fails.
            String value = "999999";
            if (tumbonName == null || amphorName == null || provinceName == null ||
                "".Equals(tumbonName) || "".Equals(amphorName) || "".Equals(provinceName)){
                return value;
            }
            // Three listed spellings of the province are replaced by one shorter form. The LIKE
            // '%...%' test below then matches any stored province name that contains it.
            if ("กทม".Equals(provinceName) || "กรุงเทพมหานคร".Equals(provinceName) || "กรุงเทพฯ".Equals(provinceName))
            {
                provinceName = "กรุงเทพ";
            }
            String sql = " select "
                 + " A.MOI_CODE MOI_CODE, "
                 + " A.MOI_NAME tumbon, "
                 + " B.MOI_NAME amphur, "
                 + " C.MOI_NAME province "
                 + " from RDBMOI A, "
                 + " RDBMOI B, "
                 + " RDBMOI C "
                 + " Where SUBSTR(A.MOI_CODE,1,4)||'00' = B.MOI_CODE "
                 + " AND SUBSTR(A.MOI_CODE,1,2)||'0000' = C.MOI_CODE "
                 + " AND A.MOI_NAME ='" + escapeSql(tumbonName) + "' "
                 + " AND B.MOI_NAME like '%" + escapeSql(amphorName) + "%' "
                 + " AND C.MOI_NAME like '%" + escapeSql(provinceName) + "%'";

            try{
                DataTable results = SQLiteHelper.Select(Program.logConnectionString, sql);
                foreach(DataRow row in results.Rows){
                    value = Helper.obj2str(row["MOI_CODE"]);
                    break;
                }
            }catch(Exception ex){
                Logger.Error(ex);
            }
            return value;
        }

        /// <summary>
        /// Returns the first POSTAL_CODE for the code, or an empty string when there is none or the
        /// query fails.
        /// </summary>
        public string getPastalCode(String moiCode)
        {
            string postCode = string.Empty;
            String sql = string.Format("SELECT POSTAL_CODE FROM MOIPOSTCODE WHERE MOI_CODE = '{0}'", escapeSql(moiCode));
            try
            {
                DataTable results = SQLiteHelper.Select(Program.logConnectionString, sql);
                foreach (DataRow row in results.Rows)
                {
                    postCode = Helper.obj2str(row["POSTAL_CODE"]);
                    break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return postCode;
        }

        /// <summary>
        /// Splits on single spaces, so repeated spaces produce empty parts. With more than two
        /// parts, "A B C D" gives TUMBON A, AMPHUR C and PROVINCE D, and the middle parts are
        /// dropped. With two parts they become AMPHUR and PROVINCE; anything else, including an
        /// empty string, becomes PROVINCE alone. A null address2 throws, because nothing here
        /// catches the exception.
        /// </summary>
        public dranolix.AddressModel getProvinceByPostCode(string address2)
        {
            dranolix.AddressModel dataModel = new dranolix.AddressModel();
            String[] splText = address2.Split(' ');
            if (splText.Length > 2)
            {
                dataModel.TUMBON = splText.First();
                dataModel.AMPHUR = splText[splText.Length - 2];
                dataModel.PROVINCE = splText.Last();
            }
            else if (splText.Length == 2)
            {
                dataModel.AMPHUR = splText.First();
                dataModel.PROVINCE = splText.Last();
            }
            else
            {
                dataModel.PROVINCE = address2;
            }
            return dataModel;
        }
    }
}
