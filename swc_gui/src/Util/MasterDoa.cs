/*
 * Makes sure the SQLite tables the application needs exist in two databases: the one named by
 * Program.logConnectionString and the gui-db.db file. createdMasterTable and createdCommonTable
 * each walk a fixed list of table names. For each name they ask sqlite_master, through the check
 * helpers, whether the table exists, and they run a hard-coded CREATE TABLE only when it is
 * missing, so repeated calls leave existing tables alone. The one exception is SIGNATUREINFO:
 * createdMasterTable also rebuilds it once, first adding any columns an older layout lacks, then
 * renaming it to SIGNATUREINFO_BAK, recreating it and copying the rows across. Database errors are
 * caught and sent to Logger.Error, so callers get no failure signal, and nothing is kept between
 * calls.
 */
using System;
using zenrevel;
using System.Data;

namespace swc_gui.Util
{
    /// <summary>
    /// Has no fields. The two public create methods work on different databases and can be called
    /// in either order. chkMasterTablelogColumnExists is static, so it can be called without an
    /// instance.
    /// </summary>
    internal class MasterDoa
    {
        #region Create Master Table Log

        /// <summary>
        /// Check Exits Table Name In Database Log
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool chkMasterTablelogExists(string tableName)
        {
            // Starts as false, so a failed query reports the table as absent. createdMasterTable
            // then tries to create it, and a CREATE TABLE on a table that already exists fails and
            // is logged.
            bool check = false;
            // Both sides are upper-cased, so the match ignores case: "fund_detail" finds a table
            // created as FUND_DETAIL. Doubling each single quote keeps a name such as O'NEIL
            // inside the SQL string literal. ToUpper runs before the try, so a null tableName
            // throws NullReferenceException to the caller instead of being logged.
            string query = string.Format("SELECT name FROM sqlite_master WHERE type='table' AND upper(name) = '{0}'", tableName.ToUpper().Replace("'", "''"));
            try
            {
                // sqlite_master has one row per schema object. The type='table' filter leaves out
                // indexes, views and triggers of the same name, so any row returned means the
                // table exists.
                DataTable dt = SQLiteHelper.Select(Program.logConnectionString, query);
                check = dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                // Only the message is logged and false is returned, so a broken connection looks
                // the same as a missing table.
                Logger.Error(ex.Message);
            }

            return check;
        }

        /// <summary>
        /// check table and column exist
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool chkMasterTablelogColumnExists(string tableName, string columnName)
        {
            // Stays false when the query throws, so an error reads as "column absent" and leads to
            // the ALTER step in createdMasterTable.
            bool check = false;
            // SELECT EXISTS always yields one row holding 1 or 0. The column test is a substring
            // search of the stored CREATE TABLE text, so it matches the name anywhere in that
            // text, including inside a longer column name. SQLite LIKE ignores ASCII case, and '_'
            // in a name like UNIT_ID matches any single character. A null columnName becomes
            // empty, which makes the pattern '%%', so the result is true whenever the table
            // exists.
            string query = string.Format("SELECT EXISTS (SELECT 'x' FROM sqlite_master WHERE type='table' AND upper(name) = '{0}' AND sql LIKE '%{1}%') ", tableName.ToUpper().Replace("'", "''"), (columnName ?? string.Empty).Replace("'", "''"));
            try
            {
                // Reads the same database as chkMasterTablelogExists, the one named by
                // Program.logConnectionString.
                DataTable dt = SQLiteHelper.Select(Program.logConnectionString, query);
                // The loop keeps the value from the last row. With the single-row EXISTS result
                // that is the only row: a table whose SQL contains UNIT_ID gives 1, so check
                // becomes true.
                foreach (DataRow dr in dt.Rows)
                {
                    // Helper.obj2int turns the cell into an int, and only exactly 1 counts as
                    // found.
                    check = Helper.obj2int(dr[0]) == 1;
                }
            }
            catch (Exception ex)
            {
                // Logs the message and returns false, with the same effect as a missing column.
                Logger.Error(ex.Message);
            }

            return check;
        }

        /// <summary>
        /// Check Exits Table Name In Database Name gui-db.db
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool chkCommonTableExists(string tableName)
        {
            // Starts as false, so an exception reports the table as missing and createdCommonTable
            // will try to create it.
            bool check = false;
            // Unlike the log check, this compares with plain '=', which is case-sensitive for text
            // under SQLite's default BINARY collation, so "config" would not find CONFIG. The
            // names passed from createdCommonTable are spelled exactly as in their CREATE
            // statements. A null name becomes empty and finds nothing.
            string query = string.Format("SELECT name FROM sqlite_master WHERE type='table' AND name = '{0}'", (tableName ?? string.Empty).Replace("'", "''"));
            try
            {
                // Uses the same relative file name as createdCommonTable, so the existence check
                // and the CREATE must resolve to the same file for their results to agree.
                DataTable dt = SQLiteHelper.Select("Data Source=gui-db.db;Version=3;", query);

                // Any returned row means the table exists. An empty result means it does not.
                check = dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                // The message is logged and false is returned.
                Logger.Error(ex.Message);
            }

            // Returns true only when the query ran and found the table.
            return check;
        }

        /// <summary>
        /// Created Database log Table (log.db)
        /// </summary>
        public void createdMasterTable()
        {
            // Eighteen names, each with a matching case in the switch below. A name added here
            // without a case falls to default and nothing is created. This loop runs before the
            // SIGNATUREINFO rebuild further down, so on a fresh database SIGNATUREINFO already
            // exists by the time the rebuild renames it.
            string[] tables = { "FUND_DETAIL", "FILE", "LOG", "MOIPOSTCODE", "MST_INCOME", "PND353BIS_DET_TAX", "PND353BIS_MAS", "PNDBIS_DET",
                "PNDBIS_DET_TAX", "PNDBIS_MAS", "PNDBIS_SUM", "RDBMOI", "RDBTITLE", "SIGNATUREINFO", "SWC_MASTER_FILE", "SWC_REFDOCNO", "TMP_TAX", "EMPLOYEE_PROFILE" };

            foreach (string tableName in tables)
            {
                // An existing table is skipped whatever its columns are, so editing a CREATE below
                // does not change a database that already has that table. The SIGNATUREINFO block
                // after the loop shows how columns are added to an existing table instead.
                if (!chkMasterTablelogExists(tableName))
                {
                    string query = string.Empty;

                    // C# string cases are compared exactly, so each case label must match its
                    // spelling in the array above.
                    switch (tableName)
                    {
                        case "FILE":
                            // Every FILE column is text, including FILESIZE, so sizes are stored
                            // and compared as strings.
                            query = "  CREATE TABLE FILE (FILENAME text, FILEPARTNAME text, FILESIGN text, FILESIZE text, FILESTATUS text); ";
                            break;
                        case "FUND_DETAIL":
                            // SQLite accepts DECIMAL(15,2) and CHAR(13) but only uses them to set
                            // type affinity (NUMERIC and TEXT). Neither precision nor length is
                            // enforced, so a 14-character NID is stored as given. The embedded
                            // \r\n and spaces are kept verbatim in sqlite_master.sql, which is the
                            // text the column check searches.
                            query = " CREATE TABLE FUND_DETAIL (\r\n                                        FORM_CODE CHAR( 8 ),\r\n                                        NID       CHAR( 13 ),\r\n                                        NIDW      CHAR( 13 ),\r\n                                        TAX_YEAR  CHAR( 4 ),\r\n                                        GPF_AMT   DECIMAL( 15, 2 ),\r\n                                        SSO_AMT   DECIMAL( 15, 2 ),\r\n                                        PVD_AMT   DECIMAL( 15, 2 )\r\n                                    )";
                            break;
                        case "LOG":
                            // Four text columns with no key, so duplicate log rows are allowed.
                            query = " CREATE TABLE LOG (TIMESTAMP text, CODE text, MESSAGE text, DESCRIPTION text)";
                            break;
                        case "MOIPOSTCODE":
                            // Square brackets quote identifiers the same way bare names do here.
                            // MOI_CODE is declared INTEGER in this table but CHAR(6) in RDBMOI and
                            // PND353BIS_MAS.
                            query = " CREATE TABLE [MOIPOSTCODE] (\r\n                                      [MOI_CODE] INTEGER,\r\n                                      [POSTAL_CODE] CHAR(5),\r\n                                      [INUSE] INTEGER) ";
                            break;
                        case "MST_INCOME":
                            // BD_ID and INC_TYPE_CODE are NOT NULL, so an insert that omits either
                            // one fails. TIMESTAMP columns take NUMERIC affinity, because SQLite
                            // has no date type.
                            query = "CREATE TABLE [MST_INCOME] (\r\n                                      [BD_ID] DECIMAL(8) NOT NULL,\r\n                                      [INC_TYPE_CODE] DECIMAL(3) NOT NULL,\r\n                                      [INC_TYPE_DESC] VARCHAR(50),\r\n                                      [INUSE] CHAR(1),\r\n                                      [CREATE_USERID] VARCHAR(20),\r\n                                      [CREATE_DATE] TIMESTAMP,\r\n                                      [UPD_USERID] VARCHAR(20),\r\n                                      [UPD_DATE] TIMESTAMP)";
                            break;
                        case "PND353BIS_DET_TAX":
                            // The tabs inside the statement are ordinary SQL whitespace. PAID_DATE
                            // declared DATE gets NUMERIC affinity and holds whatever value is
                            // inserted, text or number.
                            query = " CREATE TABLE PND353BIS_DET_TAX (\r\n\t                                    FORM_SEQ\t\t\t\tCHAR(10)\t\t,\r\n\t                                    INC_SEQ\t\t\t\tCHAR(10)\t\t,\r\n                                        PAID_DATE\t\t\tDATE   \t\t,\r\n  \t                                    INC_TYPE_CODE\t\t\tCHAR(5)\t\t,\r\n  \t                                    INC_TYPE_DESC\t\t\tCHAR(100)\t\t,\r\n                                        TAX_RATE\t\tDECIMAL(4,2)\t\t\t,\r\n                                        PAID_AMT\t\t\tDECIMAL(15,2)\t,\r\n                                        TAX_AMT\t\t\t\tDECIMAL(15,2)\t,\r\n                                        PAY_CON\t\t\t\tCHAR(3)\t\t)";
                            break;
                        case "PND353BIS_MAS":
                            // No primary key and no NOT NULL columns, so duplicate and partly
                            // empty header rows are allowed. TRANS_AMT is declared TIMESTAMP.
                            query = "CREATE TABLE PND353BIS_MAS (\r\n  \t                                NID                            CHAR(13)     ,\r\n                                    TIN                            CHAR(10)   ,\r\n                                    BRANCH_NO                      CHAR(6)                    ,\r\n                                    DEPT_NAME                     VARCHAR(255)                    ,\r\n                                    TITLE_CODE                     VARCHAR(255)                     ,\r\n                                    FIRST_NAME                      VARCHAR(255)                     ,\r\n                                    SUR_NAME                       VARCHAR(255)                     ,\r\n                                    BUILD_NAME                     VARCHAR(255)                     ,\r\n                                    ROOM_NO                        VARCHAR(255)                     ,\r\n                                    FLOOR_NO                       VARCHAR(255)                     ,\r\n                                    VILLAGE_NAME                   VARCHAR(255)                    ,\r\n                                    ADD_NO                        VARCHAR(255)                     ,\r\n                                    MOO_NO                         VARCHAR(255)                     ,\r\n                                    SOI                            VARCHAR(255)                     ,\r\n                                    STREET_NAME                    VARCHAR(255)                     ,\r\n                                    MOI_CODE                       CHAR(6)                    ,\r\n                                    POSTAL_CODE                    CHAR(5)                    ,\r\n                                    TELEPHONE                      VARCHAR(40)                     ,\r\n  \t                                TAX_YEAR     \t\t\t\t  CHAR( 10 )   ,\r\n  \t                                TAX_MONTH     \t\t\t\t  CHAR( 10 )   ,\r\n  \t                                FORM_TYPE                      CHAR(10)    ,\r\n                                    SECTIONX     \t\t\t\t  CHAR( 3 )   ,\r\n  \t                                SECTIONY     \t\t\t\t  CHAR( 3 )   ,\r\n  \t                                SECTIONZ                      CHAR(3)    ,\r\n                                    NO_OF_CASE                        DECIMAL(15,0)                   ,\r\n                                    NO_OF_ATTACH                        DECIMAL(15,0)                   ,\r\n                                    TOT_AMT                        DECIMAL(15,2)                   ,\r\n                                    TOT_TAX                        DECIMAL(15,2)                   ,\r\n                                    SUR_AMT                        DECIMAL(18,2)                   ,\r\n                                    GTOT_TAX                       DECIMAL(15,2)                   ,\r\n                                    TRANS_AMT                     TIMESTAMP       ,\r\n                                    SENDER_NID                     CHAR(3)         ,\r\n                                    SENDER_BRANCH                      CHAR(8)         ,\r\n                                    SENDER_ROLE                     CHAR(8)         ,\r\n                                    BRANCH_TYPE                    CHAR(8)          ,\r\n                                    LTO                   CHAR(1)         ,\r\n                                    FORM_FLAG                   CHAR(2)        )";
                            break;
                        case "PNDBIS_DET":
                            // No key or constraints. Every column has TEXT affinity, including the
                            // ones sized CHAR(5) and CHAR(6).
                            query = "CREATE TABLE PNDBIS_DET (\r\n\t                                SEQ_NO\t\t\t\tCHAR(10)\t\t,\r\n  \t                                NID_WHLD\t\t\tCHAR(13)\t\t,\r\n                                    TIN_WHLD\t\t\tCHAR(10)   \t\t,\r\n                                    BRANCH_NO_WHLD\t\tCHAR(6)\t\t\t,\r\n                                    TITLE_NAME\t\t\tVARCHAR(255)\t,\r\n                                    FNAME_WHLD\t\t\tVARCHAR(255)\t,\r\n                                    SNAME_WHLD\t\t\tVARCHAR(255)\t,\r\n                                    BUILD_NAME\t\t\tVARCHAR(255)\t,\r\n                                    VILLAGE_NAME\t\tVARCHAR(255)\t,\r\n                                    FLOOR_NO\t\t\tVARCHAR(255)\t,\r\n                                    ROOM_NO\t\t\t\tVARCHAR(255)\t,\r\n                                    ADD_NO\t\t\t\tVARCHAR(255)\t,\r\n                                    MOO_NO\t\t\t\tVARCHAR(255)\t,\r\n                                    SOI\t\t\t\t\tVARCHAR(255)\t,\r\n                                    STREET_NAME\t\t\tVARCHAR(255)\t,\r\n                                    TAMBON\t\t\t\tVARCHAR(255)\t,\r\n                                    AMPHUR\t\t\t\tVARCHAR(255)\t,\r\n                                    PROVINCE\t\t\tVARCHAR(255)\t,\r\n                                    POSTAL_CODE\t\t\tCHAR(5)\t\t\t)";
                            break;
                        case "PNDBIS_DET_TAX":
                            // REF_SEQ_NO and SEQ_NO are CHAR(10), so their values have TEXT
                            // affinity and sort as strings: '10' comes before '9' in an ORDER BY.
                            query = "CREATE TABLE PNDBIS_DET_TAX (\r\n\t                                REF_SEQ_NO\t\t\t\tCHAR(10)\t\t,\r\n\t                                SEQ_NO\t\t\t\tCHAR(10)\t\t,\r\n  \t                                INC_TYPE_PND\t\t\tCHAR(5)\t\t,\r\n                                    PAID_DATE\t\t\tDATE   \t\t,\r\n                                    TAX_RATE\t\tDECIMAL(4,2)\t\t\t,\r\n                                    PAID_AMT\t\t\tDECIMAL(15,2)\t,\r\n                                    TAX_AMT\t\t\t\tDECIMAL(15,2)\t,\r\n                                    PAY_CON\t\t\t\tCHAR(3)\t\t)";
                            break;
                        case "PNDBIS_MAS":
                            // Holds the same party and address columns as PND353BIS_MAS, but with
                            // TOT_NUM in place of NO_OF_CASE and NO_OF_ATTACH, without TAX_MONTH
                            // or the SECTION columns, and in a different column order.
                            query = "CREATE TABLE PNDBIS_MAS (\r\n  \t                                TAX_YEAR     \t\t\t\t  CHAR( 10 )   ,\r\n  \t                                FORM_TYPE                      CHAR(10)    ,\r\n  \t                                NID                            CHAR(13)     ,\r\n                                    TIN                            CHAR(10)   ,\r\n                                    BRANCH_NO                      CHAR(6)                    ,\r\n                                    DEPT_NAME                     VARCHAR(255)                    ,\r\n                                    TITLE_CODE                     VARCHAR(255)                     ,\r\n                                    FIRST_NAME                      VARCHAR(255)                     ,\r\n                                    SUR_NAME                       VARCHAR(255)                     ,\r\n                                    BUILD_NAME                     VARCHAR(255)                     ,\r\n                                    VILLAGE_NAME                   VARCHAR(255)                    ,\r\n                                    FLOOR_NO                       VARCHAR(255)                     ,\r\n                                    ROOM_NO                        VARCHAR(255)                     ,\r\n                                    ADD_NO                        VARCHAR(255)                     ,\r\n                                    MOO_NO                         VARCHAR(255)                     ,\r\n                                    SOI                            VARCHAR(255)                     ,\r\n                                    STREET_NAME                    VARCHAR(255)                     ,\r\n                                    MOI_CODE                       CHAR(6)                    ,\r\n                                    POSTAL_CODE                    CHAR(5)                    ,\r\n                                    TELEPHONE                      VARCHAR(40)                     ,\r\n                                    TOT_NUM                        DECIMAL(15,0)                   ,\r\n                                    TOT_AMT                        DECIMAL(15,2)                   ,\r\n                                    TOT_TAX                        DECIMAL(15,2)                   ,\r\n                                    SUR_AMT                        DECIMAL(18,2)                   ,\r\n                                    GTOT_TAX                       DECIMAL(15,2)                   ,\r\n                                    TRANS_AMT                     TIMESTAMP       ,\r\n                                    SENDER_NID                     CHAR(3)         ,\r\n                                    SENDER_BRANCH                      CHAR(8)         ,\r\n                                    SENDER_ROLE                     CHAR(8)         ,\r\n                                    BRANCH_TYPE                    CHAR(8)          ,\r\n                                    LTO                   CHAR(1)         ,\r\n                                    FORM_FLAG                   CHAR(2)          )";
                            break;
                        case "PNDBIS_SUM":
                            // NUM_ITEM is DECIMAL(15,0) and gets NUMERIC affinity, so whole-number
                            // counts are stored as integers.
                            query = "CREATE TABLE PNDBIS_SUM (\r\n                                    INC_TYPE_PND CHAR( 5 ),\r\n                                    NUM_ITEM     DECIMAL( 15, 0 ),\r\n                                    INC_AMT      DECIMAL( 15, 2 ),\r\n                                    TAX_AMT      DECIMAL( 15, 2 ),\r\n                                    REF_DOC_NO   VARCHAR( 50 ),\r\n                                    REF_DOC_DATE DATE   )";
                            break;
                        case "RDBMOI":
                            // FIRST_DATE, LAST_DATE and UPD_DATE are CHAR columns, so dates here
                            // are stored as text.
                            query = "CREATE TABLE [RDBMOI] (\r\n                                      [MOI_CODE] CHAR(6),\r\n                                      [MOI_NAME] CHAR(41),\r\n                                      [OFFICE_CODE] CHAR(8),\r\n                                      [INUSE] INTEGER,\r\n                                      [FIRST_DATE] CHAR(10),\r\n                                      [LAST_DATE] CHAR(10),\r\n                                      [UPD_DATE] CHAR(26))";
                            break;
                        case "RDBTITLE":
                            // TITLE_CODE is CHAR(9), the same width as TITLE_CODE in SIGNATUREINFO
                            // and unlike the VARCHAR(255) used in the PND tables.
                            query = "CREATE TABLE [RDBTITLE] (\r\n                                      [TITLE_CODE] CHAR(9),\r\n                                      [TAXPAYER_TYPE] INTEGER,\r\n                                      [INUSE] INTEGER,\r\n                                      [DESCRIPTION] CHAR(33),\r\n                                      [COMMENT] CHAR(50),\r\n                                      [UPD_USERID] CHAR(8),\r\n                                      [UPD_DATE] CHAR(10))";
                            break;
                        case "SIGNATUREINFO":
                            // Keep in step with the CREATE in the rebuild script below: a fresh
                            // database gets this layout here, and the rebuild then recreates it
                            // from that script. A table-level PRIMARY KEY(SIGN_ID) on an INTEGER
                            // column makes SIGN_ID the rowid alias, so an insert without SIGN_ID
                            // gets the next id.
                            query = "CREATE TABLE SIGNATUREINFO (\r\n\t                                    SIGN_ID\tINTEGER NOT NULL UNIQUE,\r\n\t                                    TITLE_NAME\tVARCHAR(80),\r\n\t                                    FIRSTNAME\tVARCHAR(150) NOT NULL,\r\n\t                                    SURNAME\tVARCHAR(80),\r\n\t                                    JOB_POSITION\tVARCHAR(200),\r\n\t                                    ISSUE_DATE\tVARCHAR(2),\r\n\t                                    ISSUE_MONTH\tVARCHAR(20),\r\n\t                                    ISSUE_YEAR\tCHAR(4),\r\n\t                                    FILE_PATH\tVARCHAR(200),\r\n\t                                    FILE_NAME\tVARCHAR(80),\r\n\t                                    FILE_SIZE\tNUMERIC(12),\r\n\t                                    FILE_STATUS\tCHAR(2),\r\n\t                                    CREATE_DATE\tDATETIME NOT NULL,\r\n\t                                    UPD_DATE\tDATETIME,\r\n\t                                    UNIT_ID\tINT,\r\n\t                                    TITLE_CODE\tVARCHAR(9),\r\n\t                                    ACTIVE\tINTEGER,\r\n\t                                    SIGNATURE_IMAGE\tBLOB,\r\n\t                                    PRIMARY KEY(SIGN_ID)\r\n                                    )";
                            break;
                        case "SWC_MASTER_FILE":
                            // Column names are lower case, but SQLite identifiers ignore case, so
                            // queries can write NID or nid.
                            query = "CREATE TABLE [SWC_MASTER_FILE] ([nid] VARCHAR (255),\r\n                                        [tin] VARCHAR (255), [branch_no] VARCHAR (255),\r\n                                        [dept_name] VARCHAR (255), [title] VARCHAR (255),\r\n                                        [first_name] VARCHAR (255), [sur_name] VARCHAR (255),\r\n                                        [build_name] VARCHAR (255), [room_no] VARCHAR (255),\r\n                                        [floor_no] VARCHAR (255), [village_name] VARCHAR (255),\r\n                                        [add_no] VARCHAR (255), [moo_no] VARCHAR (255),\r\n                                        [soi] VARCHAR (255), [street_name] VARCHAR (255),\r\n                                        [moi_name] VARCHAR (255), [tambol] VARCHAR (255),\r\n                                        [amphur] VARCHAR (255), [province] VARCHAR (255),\r\n                                        [postal_code] VARCHAR (255), [telephone] VARCHAR (255))";
                            break;
                        case "SWC_REFDOCNO":
                            // ONLINE_FLAG has no declared type, so it takes BLOB affinity, and it
                            // becomes 1 when an INSERT leaves it out. TRANDATE, FILENAME, NID and
                            // NO_OF_SEND are NOT NULL and must be supplied.
                            query = "CREATE TABLE [SWC_REFDOCNO] ([TRANDATE] TIMESTAMP (50) NOT NULL,\r\n                                    [FILENAME] CHAR (100) NOT NULL, [PND_ID] CHAR (100),\r\n                                    [REF_DOC_NO] CHAR (30), [FORM_CODE] CHAR (10),\r\n                                    [FILENAME_PART] CHAR (100), [NID] CHAR (13) NOT NULL,\r\n                                    [NO_OF_SEND] CHAR (5) NOT NULL, [FORMAT] CHAR (10),\r\n                                    [ZIP_FILENAME] CHAR (200), [TAX_YEAR] CHAR (10),\r\n                                    [TAX_MONTH] CHAR (3), [FORM_TYPE] CHAR (50),\r\n                                    [PRINT_STATUS] CHAR (2), [PRINT_DATE] TIMESTAMP (50),\r\n                                    [CER_STAT] CHAR (2), [ONLINE_FLAG] NOT NULL DEFAULT(1))";
                            break;
                        case "TMP_TAX":
                            // No key, so repeated rows for the same NID_WHLD and PAID_DATE are
                            // kept side by side.
                            query = "CREATE TABLE TMP_TAX (\r\n                                    NID_WHLD\t\t\tCHAR(13)\t\t,\r\n                                    PAID_DATE\t\t\tDATE   \t\t,\r\n  \t                                INC_TYPE_CODE\t\t\tCHAR(5)\t\t,\r\n  \t                                INC_TYPE_DESC\t\t\tCHAR(100)\t\t,\r\n                                    TOT_AMT\t\t\tDECIMAL(15,2)\t,\r\n                                    TOT_TAX\t\t\t\tDECIMAL(15,2)\t,\r\n                                    PAY_CON\t\t\t\tCHAR(3)\t\t)";
                            break;
                        case "EMPLOYEE_PROFILE":
                            // A verbatim string. SQLite accepts the single-quoted names as
                            // identifiers in this position. The composite key rejects a second row
                            // with the same NID and EMPLOYEE_NID pair, even when BRANCH differs.
                            query = @"
                                    CREATE TABLE 'EMPLOYEE_PROFILE' (
	                                    'NID' TEXT NOT NULL,
                                        'BRANCH' TEXT NOT NULL,
	                                    'EMPLOYEE_NID'	TEXT NOT NULL,
	                                    'TITLE_CODE'	TEXT,
	                                    'FIRST_NAME'	TEXT,
	                                    'LAST_NAME'	TEXT,
	                                    'BUILD_NAME'	TEXT,
	                                    'ROOM_NO'	TEXT,
	                                    'FLOOR_NO'	TEXT,
	                                    'VILLAGE_NAME'	TEXT,
	                                    'ADD_NO'	TEXT,
	                                    'MOO_NO'	TEXT,
	                                    'SOI'	TEXT,
	                                    'STREET_NAME'	TEXT,
	                                    'MOI_CODE'	TEXT,
                                        'TAMBON_NAME'	TEXT,
                                        'DISTRICT_NAME'	TEXT,
                                        'PROVINCE_NAME'	TEXT,
	                                    'POSTAL_CODE'	TEXT,
	                                    'CREATE_USERID'	TEXT,
	                                    'CREATE_DATE'	TEXT,
	                                    'UPD_USERID'	TEXT,
	                                    'UPD_DATE'	TEXT,
	                                    PRIMARY KEY('NID','EMPLOYEE_NID')
                                    ); ";
                            // Leaves the finished statement in query for the guarded execute
                            // below.
                            break;
                        default:
                            // None of the listed names reach this branch. It keeps query empty so
                            // the guard below skips execution.
                            query = string.Empty;
                            break;
                    }
                    // Skips the execute when no statement was chosen.
                    if (!string.IsNullOrEmpty(query))
                    {
                        try
                        {
                            // Each CREATE has its own try, so one failure is logged and the loop
                            // goes on to the next table.
                            SQLiteHelper.Execute(Program.logConnectionString, query);
                        }
                        catch (Exception ex)
                        {
                            // The fixed text is logged first, then the SQLite message.
                            Logger.Error("Error Created Database log.log Table");
                            Logger.Error(ex.Message);
                        }
                    }
                }
            }


            // SIGNATUREINFO_BAK exists only after the rename below has committed, so its absence
            // marks that the rebuild has not run, and later calls skip this block. On a fresh
            // database the loop has just created SIGNATUREINFO with UNIT_ID, so the column check
            // is true, the ALTERs are skipped and the rebuild copies zero rows. On the next start
            // BAK exists and nothing here runs.
            if (!chkMasterTablelogExists("SIGNATUREINFO_BAK"))
            {
                // One try covers both the column upgrade and the rebuild, so an error in either is
                // logged and the method returns normally.
                try
                {
                    // An older SIGNATUREINFO without UNIT_ID gets the four newer columns first,
                    // because the INSERT ... SELECT below reads UNIT_ID, TITLE_CODE, ACTIVE and
                    // SIGNATURE_IMAGE from the renamed table. Existing rows get UNIT_ID 0 and
                    // ACTIVE 1 from the defaults, and NULL for the other two.
                    if (!chkMasterTablelogColumnExists("SIGNATUREINFO", "UNIT_ID"))
                    {
                        string sqlexecute1 =
                            @"   PRAGMA foreign_keys=off;
                                                BEGIN TRANSACTION;
                                                ALTER TABLE SIGNATUREINFO ADD COLUMN UNIT_ID INT DEFAULT 0;
                                                ALTER TABLE SIGNATUREINFO ADD TITLE_CODE VARCHAR(9);
                                                ALTER TABLE SIGNATUREINFO ADD ACTIVE INTEGER DEFAULT 1;
                                                ALTER TABLE SIGNATUREINFO ADD SIGNATURE_IMAGE BLOB;
                                                COMMIT;
                                                PRAGMA foreign_keys=on;";
                        // Has its own try, so if adding the columns fails the error is logged and
                        // the rebuild below is still attempted.
                        try
                        {
                            // Runs on the same connection string as every other step in this
                            // method.
                            SQLiteHelper.Execute(Program.logConnectionString, sqlexecute1);
                        }
                        catch (Exception ex)
                        {
                            // The fixed text is logged first, then the SQLite message.
                            Logger.Error("Error Created Database log.log Table");
                            Logger.Error(ex.Message);
                        }
                    }
                    string sqlexecute =
                        @"PRAGMA foreign_keys=off;
                                    BEGIN TRANSACTION;
                                    ALTER TABLE SIGNATUREINFO RENAME TO SIGNATUREINFO_BAK;

                                    CREATE TABLE SIGNATUREINFO (
	                                    SIGN_ID	INTEGER NOT NULL UNIQUE,
	                                    TITLE_NAME	VARCHAR(80),
	                                    FIRSTNAME	VARCHAR(150) NOT NULL,
	                                    SURNAME	VARCHAR(80),
	                                    JOB_POSITION	VARCHAR(200),
	                                    ISSUE_DATE	VARCHAR(2),
	                                    ISSUE_MONTH	VARCHAR(20),
	                                    ISSUE_YEAR	CHAR(4),
	                                    FILE_PATH	VARCHAR(200),
	                                    FILE_NAME	VARCHAR(80),
	                                    FILE_SIZE	NUMERIC(12),
	                                    FILE_STATUS	CHAR(2),
	                                    CREATE_DATE	DATETIME NOT NULL,
	                                    UPD_DATE	DATETIME,
	                                    UNIT_ID	INT,
	                                    TITLE_CODE	VARCHAR(9),
	                                    ACTIVE	INTEGER,
	                                    SIGNATURE_IMAGE	BLOB,
	                                    PRIMARY KEY(SIGN_ID)
                                    );

                                    INSERT INTO SIGNATUREINFO (SIGN_ID, TITLE_NAME, FIRSTNAME, SURNAME, JOB_POSITION, ISSUE_DATE, ISSUE_MONTH, ISSUE_YEAR, FILE_PATH, FILE_NAME, FILE_SIZE, FILE_STATUS, CREATE_DATE, UPD_DATE, UNIT_ID, TITLE_CODE, ACTIVE, SIGNATURE_IMAGE)
                                      SELECT SIGN_ID, TITLE_NAME, FIRSTNAME, SURNAME, JOB_POSITION, ISSUE_DATE, ISSUE_MONTH, ISSUE_YEAR, FILE_PATH, FILE_NAME, FILE_SIZE, FILE_STATUS, CREATE_DATE, UPD_DATE, UNIT_ID, TITLE_CODE, ACTIVE, SIGNATURE_IMAGE
                                      FROM SIGNATUREINFO_BAK;

                                    COMMIT;

                                    PRAGMA foreign_keys=on;";
                    // Runs even when SIGNATUREINFO was created moments earlier by the loop. In
                    // that case it copies zero rows and leaves an empty SIGNATUREINFO_BAK.
                    SQLiteHelper.Execute(Program.logConnectionString, sqlexecute);
                }
                catch (Exception ex)
                {
                    // Logs and returns. If SIGNATUREINFO_BAK was not created, the next call tries
                    // the rebuild again.
                    Logger.Error("Error Created Database log.log Table");
                    Logger.Error(ex.Message);
                }
            }


        }
        #endregion Create Master Table Log


        #region Create Table Common or gui-db.db

        /// <summary>
        /// Created Database main Table (gui-db.db) Common
        /// </summary>
        public void createdCommonTable()
        {
            // Six names. UNIT comes before sqlite_sequence, and creating UNIT, which uses
            // AUTOINCREMENT, makes SQLite create sqlite_sequence itself. So when the loop reaches
            // that name the check normally finds it and its CREATE is skipped.
            string[] tables = { "CONFIG", "ERRORWARNMSG", "OFFLINEREGINFO", "UNIT", "sqlite_sequence", "CONVERT_FORMAT" };

            foreach (string tableName in tables)
            {
                // Uses the case-sensitive check, so each name here must match the stored table
                // name exactly.
                if (!chkCommonTableExists(tableName))
                {
                    string query = string.Empty;

                    switch (tableName)
                    {
                        case "CONFIG":
                            // UNIT_ID is declared INT, not INTEGER, so it is an ordinary unique
                            // key, not a rowid alias, and gets no automatic value. The defaults
                            // apply only when an INSERT leaves a column out: USE_PROXY becomes 'N'
                            // and VM_OPTIONS becomes '-Xms256m -Xmx1g'.
                            query = "CREATE TABLE [CONFIG] ([UNIT_ID] INT PRIMARY KEY, [PRIVATE_KEY] VARCHAR (24),\r\n                                    [PUBLIC_KEY] VARCHAR (24), [SENDER_NID] VARCHAR (13), [SENDER_BRANCH] VARCHAR (6),\r\n                                    [REG_REF_NO] VARCHAR (20), [USE_PROXY] CHAR DEFAULT('N'), [PROXY_HOST] VARCHAR (60),\r\n                                    [PROXY_PORT] VARCHAR (10), [PROXY_AUTHEN_REQUIRED] CHAR DEFAULT('N'), [PROXY_USER] VARCHAR (100),\r\n                                    [PROXY_PASSWORD] VARCHAR (100), [SVS_USER] VARCHAR (100), [SVS_PASSWORD] VARCHAR (100),\r\n                                    [PASSPHASE] VARCHAR (100), [USE_JAVA_CUSTOM_ENV] CHAR DEFAULT('N'), [JAVA_PATH] VARCHAR (200),\r\n                                    [USE_VM_OPTIONS] CHAR DEFAULT('N'), [VM_OPTIONS] VARCHAR (200) DEFAULT('-Xms256m -Xmx1g'))";
                            break;

                        case "ERRORWARNMSG":
                            // Two text columns with no key, so a CODE can appear more than once.
                            query = " CREATE TABLE ERRORWARNMSG (CODE text, MESSAGE text)";
                            break;

                        case "OFFLINEREGINFO":
                            // UNIT_ID INTEGER PRIMARY KEY is the rowid alias. Most address fields
                            // are NOT NULL and must be supplied on insert. POSTCODE has NUMERIC
                            // affinity, so text such as '10200' is stored as the integer 10200.
                            query = "CREATE TABLE OFFLINEREGINFO ( UNIT_ID INTEGER PRIMARY KEY NOT NULL,\r\n                                    REGREFNO VARCHAR( 20 ) NOT NULL, NID CHAR( 13 ) NOT NULL, BRANCHNO CHAR( 6 ),\r\n                                    TITLENAME CHAR( 100 ) NOT NULL, FIRSTNAME VARCHAR( 80 ) NOT NULL,LASTNAME  VARCHAR( 80 ),\r\n                                    DEPTNAME VARCHAR( 80 ), BUILDNAME VARCHAR( 40 ),VILLAGENAME VARCHAR( 100 ), FLOORNO VARCHAR( 20 ),\r\n                                    ROOMNO VARCHAR( 20 ),ADDNO  VARCHAR( 20 ) NOT NULL, MOONO VARCHAR( 20 ),SOI VARCHAR( 100 ),\r\n                                    STREETNAME VARCHAR( 100 ),PROVINCE VARCHAR( 50 ) NOT NULL, AMPHUR VARCHAR( 50 ) NOT NULL,\r\n                                    TUMBON VARCHAR( 100 )  NOT NULL, POSTCODE NUMERIC( 5 ) NOT NULL,TELEPHONE VARCHAR( 40 ), EMAIL VARCHAR( 40 ))";
                            break;

                        case "UNIT":
                            // AUTOINCREMENT records the highest UNIT_ID ever used in
                            // sqlite_sequence and never hands out a lower one again. UNIT_NAME
                            // UNIQUE rejects a second unit with the same name, and RDFORM_PATH
                            // must be given.
                            query = " CREATE TABLE [UNIT] ([UNIT_ID] INTEGER PRIMARY KEY AUTOINCREMENT, [UNIT_NAME] VARCHAR (120) UNIQUE,\r\n                                     [RDFORM_PATH] VARCHAR (150) NOT NULL, [OF_TITLE] VARCHAR (30), [OF_THA_NAME] VARCHAR (160),\r\n                                     [OF_THA_SNAME] VARCHAR (80), [OF_DEPT_NAME] VARCHAR (100), [OF_BUILDING_NAME] VARCHAR (40),\r\n                                     [OF_VILLAGE_NAME] VARCHAR (40), [OF_FLOOR_NO] VARCHAR (20), [OF_ROOM_NO] VARCHAR (20),\r\n                                     [OF_ADD_NO] VARCHAR (20), [OF_MOO_NO] VARCHAR (20), [OF_SOI] VARCHAR (20), [OF_STREET_NAME] VARCHAR (40),\r\n                                     [OF_POSTAL_CODE] VARCHAR (5), [OF_TELEPHONE] VARCHAR (30), [OF_EMAIL] VARCHAR (40))";
                            break;

                        case "sqlite_sequence":
                            // The columns name and seq match the table SQLite creates itself. This
                            // runs only when the existence check did not find sqlite_sequence.
                            query = "CREATE TABLE sqlite_sequence(name,seq)";
                            break;
                        case "CONVERT_FORMAT":
                            // The six-column key rejects a second row with the same FORM_CODE,
                            // NID, BRANCH_NO, TAX_YEAR, TAX_MONTH and FORM_TYPE. NO_OF_SEND may be
                            // NULL.
                            query = " CREATE TABLE [CONVERT_FORMAT] ([FORM_CODE] VARCHAR(10) NOT NULL,\r\n\t                                [NID] VARCHAR(13) NOT NULL,[BRANCH_NO] VARCHAR(6) NOT NULL,\r\n\t                                [TAX_YEAR] VARCHAR(4) NOT NULL,[TAX_MONTH] VARCHAR(2) NOT NULL,\r\n\t                                [FORM_TYPE] VARCHAR(2) NOT NULL,[NO_OF_SEND] INT,\r\n\t                                PRIMARY KEY([FORM_CODE],[NID],[BRANCH_NO],[TAX_YEAR],[TAX_MONTH],[FORM_TYPE]))";
                            break;
                        default:
                            // None of the listed names reach this branch. It keeps query empty so
                            // nothing is executed.
                            query = string.Empty;
                            break;
                    }

                    // Runs only when a CREATE statement was chosen.
                    if (!string.IsNullOrEmpty(query))
                    {
                        try
                        {
                            // Uses the same literal connection string as chkCommonTableExists, so
                            // the check and the create open the same file.
                            SQLiteHelper.Execute("Data Source=gui-db.db;Version=3;", query);
                        }
                        catch (Exception ex)
                        {
                            // Each table's failure is logged and the loop goes on, so one bad
                            // CREATE does not block the rest.
                            Logger.Error("Error Created Database gui-db.log Table EMPLOYEE_PROFILE");
                            Logger.Error(ex.Message);
                        }
                    }
                }
            }

        }
        #endregion Create Table Common or gui-db.db
    }
}
