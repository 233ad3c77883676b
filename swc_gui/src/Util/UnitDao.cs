/*
 * Stores and reads configuration for units and their signatures in two SQLite databases: the file
 * named in guiConnString holds UNIT, CONFIG and OFFLINEREGINFO, and Program.logConnectionString
 * holds SIGNATUREINFO and RDBTITLE. Each method builds its SQL, runs it through
 * SQLiteHelper.Select or SQLiteHelper.Execute, and copies DataRow columns into model objects or
 * returns a count or flag. The class keeps no state between calls. The check* methods add the
 * tables and columns that the read and write queries name, so they must run before those queries
 * against a database created without them. Creating a unit takes two calls: create for the UNIT
 * row, then createConfig for its CONFIG row, because both unit loaders inner-join CONFIG.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using zenrevel;
using dranolix;
using swc_gui;
using System.Data.SQLite;

namespace swc_gui.Util
{
    /// <summary>
    /// Holds no instance fields, so any instance behaves the same and can be created per call.
    /// </summary>
    class UnitDao
    {
        /// <summary>
        /// The file name has no directory, so the database file is found relative to the process's
        /// current directory. Version=3 selects the SQLite 3 file format. Every UNIT, CONFIG and
        /// OFFLINEREGINFO query uses this string; the signature and title queries use
        /// Program.logConnectionString instead.
        /// </summary>
        private const String guiConnString = "Data Source=gui-db.db;Version=3;";

        private static SQLiteParameter textParam(String name, String value)
        {
            return new SQLiteParameter(name, value ?? String.Empty);
        }

        /// <summary>
        /// Loads one unit with its CONFIG settings and its offline registration details. The inner
        /// join means a unit with no CONFIG row yields no row and the method returns null. The left
        /// join means a unit with no OFFLINEREGINFO row still loads, with its REG_ columns null. If
        /// several rows come back, each one replaces unit, so the last row is the one returned.
        /// </summary>
        public UnitModel getUnit(int unitId)
        {
            // The loop reads every value by its alias, so an alias changed here must also change
            // in the mapping below. The REG_ prefix keeps OFFLINEREGINFO columns apart from CONFIG
            // columns with similar names, such as CONFIG.REG_REF_NO versus C.REGREFNO. It also
            // keeps C.UNIT_ID, aliased REG_UNIT_ID, apart from A.UNIT_ID.
            String sql = "SELECT A.UNIT_ID UNIT_ID, A.UNIT_NAME UNIT_NAME, A.RDFORM_PATH RDFORM_PATH, B.PRIVATE_KEY PRIVATE_KEY, B.PUBLIC_KEY PUBLIC_KEY, B.PASSPHASE PASSPHASE,";
            sql = sql + "B.SENDER_NID SENDER_NID, B.SENDER_BRANCH SENDER_BRANCH, B.REG_REF_NO REG_REF_NO,";
            sql = sql + "B.USE_PROXY USE_PROXY, B.PROXY_HOST PROXY_HOST, B.PROXY_PORT PROXY_PORT,";
            sql = sql + "B.PROXY_AUTHEN_REQUIRED PROXY_AUTHEN_REQUIRED, B.PROXY_USER PROXY_USER, B.PROXY_PASSWORD PROXY_PASSWORD,";
            sql = sql + "B.SVS_USER SVS_USER, B.SVS_PASSWORD SVS_PASSWORD , B.USE_JAVA_CUSTOM_ENV USE_JAVA_CUSTOM_ENV, B.JAVA_PATH JAVA_PATH, B.JAVA_PATH JAVA_PATH, B.USE_VM_OPTIONS USE_VM_OPTIONS, B.VM_OPTIONS VM_OPTIONS, ";
            sql = sql + "C.UNIT_ID REG_UNIT_ID, C.REGREFNO REG_REGREFNO, C.NID REG_NID, C.BRANCHNO REG_BRANCHNO, C.TITLENAME REG_TITLENAME, C.FIRSTNAME REG_FIRSTNAME, C.LASTNAME REG_LASTNAME, ";
            sql = sql + "C.DEPTNAME REG_DEPTNAME, C.BUILDNAME REG_BUILDNAME, C.VILLAGENAME REG_VILLAGENAME, C.FLOORNO REG_FLOORNO, C.ROOMNO REG_ROOMNO, ";
            sql = sql + "C.ADDNO REG_ADDNO, C.MOONO REG_MOONO, C.SOI REG_SOI, C.STREETNAME REG_STREETNAME, C.PROVINCE REG_PROVINCE, C.AMPHUR REG_AMPHUR,";
            sql = sql + "C.TUMBON REG_TUMBON, C.POSTCODE REG_POSTCODE,";
            sql = sql + "C.TELEPHONE REG_TELEPHONE, C.EMAIL REG_EMAIL";
            sql = sql + " FROM UNIT A JOIN CONFIG B ON A.UNIT_ID = B.UNIT_ID";
            sql = sql + " LEFT JOIN OFFLINEREGINFO C ON A.UNIT_ID = C.UNIT_ID";
            sql = sql + " WHERE A.UNIT_ID = " + unitId;
            UnitModel unit = null;
            DataTable dt = SQLiteHelper.Select(guiConnString, sql);
            foreach (DataRow dr in dt.Rows)
            {
                unit = new UnitModel();
                unit.unitId = Helper.obj2int(dr["UNIT_ID"]);
                unit.unitName = Helper.obj2str(dr["UNIT_NAME"]);
                unit.rdform_path = Helper.obj2str(dr["RDFORM_PATH"]);
                // All CONFIG values are copied as strings, including flag columns such as
                // USE_PROXY and numeric-looking ones such as PROXY_PORT. Callers interpret them.
                unit.data = new Data();
                unit.data.clientPriKeyName = Helper.obj2str(dr["PRIVATE_KEY"]);
                unit.data.clientPubKeyName = Helper.obj2str(dr["PUBLIC_KEY"]);
                unit.data.passphase = Helper.obj2str(dr["PASSPHASE"]);
                unit.data.senderNid = Helper.obj2str(dr["SENDER_NID"]);
                unit.data.senderBranch = Helper.obj2str(dr["SENDER_BRANCH"]);
                unit.data.regRefNo = Helper.obj2str(dr["REG_REF_NO"]);
                unit.data.useSystemProxies = Helper.obj2str(dr["USE_PROXY"]);
                unit.data.proxyHost = Helper.obj2str(dr["PROXY_HOST"]);
                unit.data.proxyPort = Helper.obj2str(dr["PROXY_PORT"]);
                unit.data.proxyAuthenticationRequired = Helper.obj2str(dr["PROXY_AUTHEN_REQUIRED"]);
                unit.data.proxyUser = Helper.obj2str(dr["PROXY_USER"]);
                unit.data.proxyPassword = Helper.obj2str(dr["PROXY_PASSWORD"]);
                unit.data.username = Helper.obj2str(dr["SVS_USER"]);
                unit.data.password = Helper.obj2str(dr["SVS_PASSWORD"]);
                unit.data.useJavaCustomEnv = Helper.obj2str(dr["USE_JAVA_CUSTOM_ENV"]);
                unit.data.javaPath = Helper.obj2str(dr["JAVA_PATH"]);
                unit.data.useVmOptions = Helper.obj2str(dr["USE_VM_OPTIONS"]);
                unit.data.vmOptions = Helper.obj2str(dr["VM_OPTIONS"]);

                // Created for every returned row, even when the left join found no registration
                // row. Callers therefore get an object whose fields come from null columns, not a
                // null offlineRegInfo.
                unit.offlineRegInfo = new OfflineRegInfo();
                // Taken from A.UNIT_ID rather than REG_UNIT_ID, so the id is set even when no
                // OFFLINEREGINFO row exists.
                unit.offlineRegInfo.unitId = Helper.obj2int(dr["UNIT_ID"]);
                unit.offlineRegInfo.regRefNo = Helper.obj2str(dr["REG_REGREFNO"]);
                unit.offlineRegInfo.nid = Helper.obj2str(dr["REG_NID"]);
                unit.offlineRegInfo.branchNo = Helper.obj2str(dr["REG_BRANCHNO"]);
                unit.offlineRegInfo.titleName = Helper.obj2str(dr["REG_TITLENAME"]);
                unit.offlineRegInfo.firstName = Helper.obj2str(dr["REG_FIRSTNAME"]);
                unit.offlineRegInfo.lastName = Helper.obj2str(dr["REG_LASTNAME"]);
                unit.offlineRegInfo.deptName = Helper.obj2str(dr["REG_DEPTNAME"]);
                unit.offlineRegInfo.buildName = Helper.obj2str(dr["REG_BUILDNAME"]);
                unit.offlineRegInfo.villageName = Helper.obj2str(dr["REG_VILLAGENAME"]);
                unit.offlineRegInfo.floorNo = Helper.obj2str(dr["REG_FLOORNO"]);
                unit.offlineRegInfo.mooNo = Helper.obj2str(dr["REG_ROOMNO"]);
                unit.offlineRegInfo.addNo = Helper.obj2str(dr["REG_ADDNO"]);
                unit.offlineRegInfo.roomNo = Helper.obj2str(dr["REG_ROOMNO"]);
                unit.offlineRegInfo.mooNo = Helper.obj2str(dr["REG_MOONO"]);
                unit.offlineRegInfo.soi = Helper.obj2str(dr["REG_SOI"]);
                unit.offlineRegInfo.streetName = Helper.obj2str(dr["REG_STREETNAME"]);
                unit.offlineRegInfo.province = Helper.obj2str(dr["REG_PROVINCE"]);
                unit.offlineRegInfo.amphur = Helper.obj2str(dr["REG_AMPHUR"]);
                unit.offlineRegInfo.tumbon = Helper.obj2str(dr["REG_TUMBON"]);
                unit.offlineRegInfo.postCode = Helper.obj2str(dr["REG_POSTCODE"]);
                unit.offlineRegInfo.telephone = Helper.obj2str(dr["REG_TELEPHONE"]);
                unit.offlineRegInfo.email = Helper.obj2str(dr["REG_EMAIL"]);
            }
            return unit;
        }

        /// <summary>
        /// Looks up a unit id by exact name through a bound parameter. Returns 0 when no unit has
        /// that name. If several share the name, the last row read wins.
        /// </summary>
        public int getUnitId(String unitName)
        {
            String sql = "SELECT UNIT_ID FROM UNIT WHERE UNIT_NAME = @UNIT_NAME";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@UNIT_NAME", unitName)
                                };
            // Stays 0 unless the query returns a row.
            int unitID = 0;
            DataTable dt = SQLiteHelper.Select(guiConnString, sql, param);
            foreach (DataRow dr in dt.Rows)
            {
                unitID = Helper.obj2int(dr["UNIT_ID"]);

            }

            return unitID;
        }

        /// <summary>
        /// Uses the same CONFIG mapping as getUnit but selects by name and has no OFFLINEREGINFO
        /// join, so offlineRegInfo is not assigned here. A unit without a CONFIG row, or an unknown
        /// name, returns null.
        /// </summary>
        public UnitModel getUnitByName(String unitName)
        {
            String sql = "SELECT A.UNIT_ID UNIT_ID, A.UNIT_NAME UNIT_NAME, A.RDFORM_PATH RDFORM_PATH, B.PRIVATE_KEY PRIVATE_KEY, B.PUBLIC_KEY PUBLIC_KEY, B.PASSPHASE PASSPHASE,";
            sql = sql + "B.SENDER_NID SENDER_NID, B.SENDER_BRANCH SENDER_BRANCH, B.REG_REF_NO REG_REF_NO,";
            sql = sql + "B.USE_PROXY USE_PROXY, B.PROXY_HOST PROXY_HOST, B.PROXY_PORT PROXY_PORT,";
            sql = sql + "B.PROXY_AUTHEN_REQUIRED PROXY_AUTHEN_REQUIRED, B.PROXY_USER PROXY_USER, B.PROXY_PASSWORD PROXY_PASSWORD,";
            sql = sql + "B.SVS_USER SVS_USER, B.SVS_PASSWORD SVS_PASSWORD, B.USE_JAVA_CUSTOM_ENV USE_JAVA_CUSTOM_ENV, B.JAVA_PATH JAVA_PATH,";
            sql = sql + "B.USE_VM_OPTIONS USE_VM_OPTIONS, B.VM_OPTIONS VM_OPTIONS";
            sql = sql + " FROM UNIT A JOIN CONFIG B ON A.UNIT_ID = B.UNIT_ID";
            sql = sql + " WHERE A.UNIT_NAME = @UNIT_NAME";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@UNIT_NAME", unitName)
                                };
            UnitModel unit = null;
            DataTable dt = SQLiteHelper.Select(guiConnString, sql, param);
            foreach (DataRow dr in dt.Rows)
            {
                unit = new UnitModel();
                unit.unitId = Helper.obj2int(dr["UNIT_ID"]);
                unit.unitName = Helper.obj2str(dr["UNIT_NAME"]);
                unit.rdform_path = Helper.obj2str(dr["RDFORM_PATH"]);
                unit.data = new Data();
                unit.data.clientPriKeyName = Helper.obj2str(dr["PRIVATE_KEY"]);
                unit.data.clientPubKeyName = Helper.obj2str(dr["PUBLIC_KEY"]);
                unit.data.passphase = Helper.obj2str(dr["PASSPHASE"]);
                unit.data.senderNid = Helper.obj2str(dr["SENDER_NID"]);
                unit.data.senderBranch = Helper.obj2str(dr["SENDER_BRANCH"]);
                unit.data.regRefNo = Helper.obj2str(dr["REG_REF_NO"]);
                unit.data.useSystemProxies = Helper.obj2str(dr["USE_PROXY"]);
                unit.data.proxyHost = Helper.obj2str(dr["PROXY_HOST"]);
                unit.data.proxyPort = Helper.obj2str(dr["PROXY_PORT"]);
                unit.data.proxyAuthenticationRequired = Helper.obj2str(dr["PROXY_AUTHEN_REQUIRED"]);
                unit.data.proxyUser = Helper.obj2str(dr["PROXY_USER"]);
                unit.data.proxyPassword = Helper.obj2str(dr["PROXY_PASSWORD"]);
                unit.data.username = Helper.obj2str(dr["SVS_USER"]);
                unit.data.password = Helper.obj2str(dr["SVS_PASSWORD"]);
                unit.data.useJavaCustomEnv = Helper.obj2str(dr["USE_JAVA_CUSTOM_ENV"]);
                unit.data.javaPath = Helper.obj2str(dr["JAVA_PATH"]);
                unit.data.useVmOptions = Helper.obj2str(dr["USE_VM_OPTIONS"]);
                unit.data.vmOptions = Helper.obj2str(dr["VM_OPTIONS"]);
            }
            return unit;
        }

        /// <summary>
        /// Lists units with only their UNIT columns; data and offlineRegInfo are not filled. Any
        /// exception is logged and swallowed. The list is returned with whatever rows were added
        /// before the failure, which is an empty list if the Select itself threw.
        /// </summary>
        public List<UnitModel> getAllUnit()
        {
            String sql = "SELECT * FROM UNIT";
            UnitModel unit = null;
            List<UnitModel> lstUnit = new List<UnitModel>();
            try
            {
                //Select statement.		
                DataTable dt = SQLiteHelper.Select(guiConnString, sql);
                //Display data using for each loop.
                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh object per row, so list entries never share state even though the
                    // variable is reused.
                    unit = new UnitModel();
                    unit.unitId = Helper.obj2int(dr["UNIT_ID"]);
                    unit.unitName = Helper.obj2str(dr["UNIT_NAME"]);
                    unit.rdform_path = Helper.obj2str(dr["RDFORM_PATH"]);
                    lstUnit.Add(unit);

                }
            }
            catch (Exception ex)
            {

                Logger.Error(ex);
            }

            return lstUnit;
        }

        /// <summary>
        /// Inserts only the name and the form path. UNIT_ID is left out of the column list, so its
        /// value comes from the table's own definition. No CONFIG row is written here. The caller
        /// must follow with createConfig for the new id, or getUnit and getUnitByName will not find
        /// the unit. Returns the value SQLiteHelper.Execute returns.
        /// </summary>
        public int create(UnitModel newUnit)
        {
            String sql = "INSERT INTO UNIT (UNIT_NAME, RDFORM_PATH) VALUES (@UNIT_NAME, @RDFORM_PATH)";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@UNIT_NAME", newUnit.unitName),
                                textParam("@RDFORM_PATH", newUnit.rdform_path)
                                };
            int result = SQLiteHelper.Execute(guiConnString, sql, param);
            return result;
        }

        /// <summary>
        /// Writes a CONFIG row carrying only UNIT_ID, so every other column takes its table
        /// default. For the columns added by checkUpdateJavaColumn, those defaults are 'N' for the
        /// two flags, '-Xms256m -Xmx1g' for VM_OPTIONS, and NULL for JAVA_PATH.
        /// </summary>
        public int createConfig(int unitId)
        {
            String configSql = "INSERT INTO CONFIG (UNIT_ID) VALUES(" + unitId + ")";
            int result = SQLiteHelper.Execute(guiConnString, configSql);
            return result;
        }

        /// <summary>
        /// Saves a unit in two separate statements, first UNIT and then CONFIG. The method itself
        /// opens no transaction around them. The first result is overwritten, so the returned value
        /// reflects only the CONFIG update. unit.data must be non-null: it is read only after the
        /// UNIT update has already run.
        /// </summary>
        public int update(UnitModel unit)
        {
            int result = 0;

            String sql = "UPDATE UNIT set UNIT_NAME=@UNIT_NAME, RDFORM_PATH =@RDFORM_PATH where UNIT_ID =" + unit.unitId;
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@UNIT_NAME", unit.unitName),
                                textParam("@RDFORM_PATH", unit.rdform_path)
                                };
            result = SQLiteHelper.Execute(guiConnString, sql, param);


            // Every CONFIG column is rewritten on each save. A field left null in unit.data is
            // sent as '' through textParam and replaces the stored value. For example, a null
            // proxyPassword clears a previously saved password to ''. OFFLINEREGINFO is not
            // touched here; it is saved by createOrUpdateOfflineRegInfo.
            sql = "UPDATE CONFIG set PRIVATE_KEY=@PRIVATE_KEY, PUBLIC_KEY =@PUBLIC_KEY, SENDER_NID =@SENDER_NID, SENDER_BRANCH =@SENDER_BRANCH, REG_REF_NO =@REG_REF_NO, USE_PROXY =@USE_PROXY, PROXY_HOST =@PROXY_HOST, PROXY_PORT =@PROXY_PORT, PROXY_AUTHEN_REQUIRED =@PROXY_AUTHEN_REQUIRED, PROXY_USER =@PROXY_USER, PROXY_PASSWORD =@PROXY_PASSWORD, SVS_USER =@SVS_USER, SVS_PASSWORD =@SVS_PASSWORD, PASSPHASE =@PASSPHASE, USE_JAVA_CUSTOM_ENV =@USE_JAVA_CUSTOM_ENV, JAVA_PATH =@JAVA_PATH, USE_VM_OPTIONS =@USE_VM_OPTIONS, VM_OPTIONS =@VM_OPTIONS where UNIT_ID =" + unit.unitId;
            param = new SQLiteParameter[]{
                                textParam("@PRIVATE_KEY", unit.data.clientPriKeyName),
                                textParam("@PUBLIC_KEY", unit.data.clientPubKeyName),
                                textParam("@SENDER_NID", unit.data.senderNid),
                                textParam("@SENDER_BRANCH", unit.data.senderBranch),
                                textParam("@REG_REF_NO", unit.data.regRefNo),
                                textParam("@USE_PROXY", unit.data.useSystemProxies),
                                textParam("@PROXY_HOST", unit.data.proxyHost),
                                textParam("@PROXY_PORT", unit.data.proxyPort),
                                textParam("@PROXY_AUTHEN_REQUIRED", unit.data.proxyAuthenticationRequired),
                                textParam("@PROXY_USER", unit.data.proxyUser),
                                textParam("@PROXY_PASSWORD", unit.data.proxyPassword),
                                textParam("@SVS_USER", unit.data.username),
                                textParam("@SVS_PASSWORD", unit.data.password),
                                textParam("@PASSPHASE", unit.data.passphase),
                                textParam("@USE_JAVA_CUSTOM_ENV", unit.data.useJavaCustomEnv),
                                textParam("@JAVA_PATH", unit.data.javaPath),
                                textParam("@USE_VM_OPTIONS", unit.data.useVmOptions),
                                textParam("@VM_OPTIONS", unit.data.vmOptions)
                                };
            result = SQLiteHelper.Execute(guiConnString, sql, param);

            return result;
        }

        /// <summary>
        /// Deletes the UNIT row and then the CONFIG row for the same id. The return value is the
        /// result of the CONFIG delete only. OFFLINEREGINFO rows, and SIGNATUREINFO rows in the
        /// other database, are not deleted here.
        /// </summary>
        public int delete(int unitId)
        {
            String sql = "DELETE FROM UNIT WHERE UNIT_ID = " + unitId;
            int result = SQLiteHelper.Execute(guiConnString, sql);

            sql = "DELETE FROM CONFIG WHERE UNIT_ID = " + unitId;
            result = SQLiteHelper.Execute(guiConnString, sql);

            return result;
        }

        /// <summary>
        /// Deletes only the UNIT row matching the name. CONFIG rows and other rows keyed by that
        /// unit's id are left in place.
        /// </summary>
        public int deleteByUnitName(string unitName)
        {
            String sql = "DELETE FROM UNIT WHERE UNIT_NAME = @UNIT_NAME";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@UNIT_NAME", unitName)
                                };
            int result = SQLiteHelper.Execute(guiConnString, sql, param);
            return result;
        }

        public void checkUpdateJavaColumn()
        {

            String sql = "PRAGMA table_info(config)";
            // Each flag records whether one of the four columns already exists. A column not found
            // leads to one ALTER below.
            bool hasUseCustomEnv = false, hasJavaPath = false, hasUseVmOptions = false, hasVmOptions = false;
            try
            {
                DataTable dt = SQLiteHelper.Select(guiConnString, sql);

                foreach (DataRow dr in dt.Rows)
                {
                    if ("USE_JAVA_CUSTOM_ENV".Equals(Helper.obj2str(dr["NAME"])))
                        hasUseCustomEnv = true;
                    else if ("JAVA_PATH".Equals(Helper.obj2str(dr["NAME"])))
                        hasJavaPath = true;
                    else if ("USE_VM_OPTIONS".Equals(Helper.obj2str(dr["NAME"])))
                        hasUseVmOptions = true;
                    else if ("VM_OPTIONS".Equals(Helper.obj2str(dr["NAME"])))
                        hasVmOptions = true;
                }

                // The outer test only decides whether any work and the info log happen. Each
                // missing column is added by its own statement. SQLite fills the existing rows
                // with the column default: 'N', NULL for JAVA_PATH, 'N', then '-Xms256m -Xmx1g'.
                if (hasUseCustomEnv == false || hasJavaPath == false || hasUseVmOptions == false || hasVmOptions == false)
                {
                    if (hasUseCustomEnv == false)
                    {
                        sql = "ALTER TABLE CONFIG ADD COLUMN USE_JAVA_CUSTOM_ENV CHAR DEFAULT ( 'N' );";
                        SQLiteHelper.Execute(guiConnString, sql);
                    }

                    if (hasJavaPath == false)
                    {
                        sql = "ALTER TABLE CONFIG ADD COLUMN JAVA_PATH VARCHAR(200);";
                        SQLiteHelper.Execute(guiConnString, sql);
                    }

                    if (hasUseVmOptions == false)
                    {
                        sql = "ALTER TABLE CONFIG ADD COLUMN USE_VM_OPTIONS CHAR DEFAULT ( 'N' );";
                        SQLiteHelper.Execute(guiConnString, sql);
                    }

                    if (hasVmOptions == false)
                    {
                        sql = "ALTER TABLE CONFIG ADD COLUMN VM_OPTIONS VARCHAR(200) DEFAULT ( '-Xms256m -Xmx1g' );";
                        SQLiteHelper.Execute(guiConnString, sql);
                    }
                    Logger.Info("Complete Update Database gui-db.log Table CONFIG");
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed so the caller continues. Columns added
                // before the failing statement stay, and the next call adds only those still
                // missing, so repeated calls are harmless.
                Logger.Error("Error Update Database gui-db.log Table CONFIG");
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Creates OFFLINEREGINFO when sqlite_master lists no table of that exact name, and does
        /// nothing when it exists. Exceptions are logged and swallowed.
        /// </summary>
        public void checkTableOfflineRegInfo()
        {

            try
            {
                String checkSql = "SELECT name FROM sqlite_master WHERE type='table' AND name='OFFLINEREGINFO'";
                DataTable dt = SQLiteHelper.Select(guiConnString, checkSql);
                if (dt.Rows.Count == 0)
                {
                    // UNIT_ID as PRIMARY KEY allows at most one registration row per unit, which
                    // the existence check in createOrUpdateOfflineRegInfo relies on. POSTCODE has
                    // NUMERIC affinity, so a bound text such as '10110' is stored as the number
                    // 10110.
                    checkSql = "CREATE TABLE OFFLINEREGINFO ( UNIT_ID INTEGER PRIMARY KEY NOT NULL, REGREFNO VARCHAR( 20 ) NOT NULL, NID CHAR( 13 ) NOT NULL, BRANCHNO CHAR( 6 ),";
                    checkSql = checkSql + "TITLENAME CHAR( 100 ) NOT NULL, FIRSTNAME VARCHAR( 80 ) NOT NULL,LASTNAME  VARCHAR( 80 ), DEPTNAME VARCHAR( 80 ), BUILDNAME VARCHAR( 40 ),";
                    checkSql = checkSql + "VILLAGENAME VARCHAR( 100 ), FLOORNO VARCHAR( 20 ), ROOMNO VARCHAR( 20 ),";
                    checkSql = checkSql + "ADDNO  VARCHAR( 20 ) NOT NULL, MOONO VARCHAR( 20 ),SOI VARCHAR( 100 ),STREETNAME VARCHAR( 100 ),";
                    checkSql = checkSql + "PROVINCE VARCHAR( 50 ) NOT NULL, AMPHUR VARCHAR( 50 ) NOT NULL,TUMBON VARCHAR( 100 )  NOT NULL, POSTCODE NUMERIC( 5 ) NOT NULL,";
                    checkSql = checkSql + "TELEPHONE VARCHAR( 40 ), EMAIL VARCHAR( 40 ))";

                    SQLiteHelper.Execute(guiConnString, checkSql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error Update Database gui-db.log Table OFFLINEREGINFO");
                Logger.Error(ex);
            }
        }

        /*
         * 
         * Signature Module
         * 
         */

        public void checkUpdateSignatureInfoColumn()
        {

            // Runs against the database behind Program.logConnectionString, not guiConnString.
            // Unlike checkUpdateJavaColumn, each missing column is tested and added independently,
            // and the completion message is logged on every successful run, even when nothing was
            // added.
            String sql = "PRAGMA table_info(SIGNATUREINFO)";
            bool hasUnitID = false, hasTitleCode = false, hasSetActive = false, hasSignatureImage = false;
            try
            {
                DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql);

                foreach (DataRow dr in dt.Rows)
                {
                    // Separate if statements rather than else-if; the result is the same because
                    // each row names one column.
                    if ("UNIT_ID".Equals(Helper.obj2str(dr["NAME"])))
                        hasUnitID = true;
                    if ("TITLE_CODE".Equals(Helper.obj2str(dr["NAME"])))
                        hasTitleCode = true;
                    if ("ACTIVE".Equals(Helper.obj2str(dr["NAME"])))
                        hasSetActive = true;
                    if ("SIGNATURE_IMAGE".Equals(Helper.obj2str(dr["NAME"])))
                        hasSignatureImage = true;
                }


                // Rows that existed before this column get UNIT_ID 0. getAllSignature includes
                // unit 0 rows for every unit, so those older signatures are offered to all units.
                if (!hasUnitID)
                {
                    sql = "ALTER TABLE SIGNATUREINFO ADD COLUMN UNIT_ID INT DEFAULT 0;";
                    SQLiteHelper.Execute(Program.logConnectionString, sql);
                }

                if (!hasTitleCode)
                {
                    sql = "ALTER TABLE SIGNATUREINFO ADD COLUMN TITLE_CODE VARCHAR(9);";
                    SQLiteHelper.Execute(Program.logConnectionString, sql);
                }

                if (!hasSetActive)
                {
                    // Existing rows become active (1) when this column is first added.
                    sql = "ALTER TABLE SIGNATUREINFO ADD COLUMN ACTIVE INTEGER DEFAULT 1;";
                    SQLiteHelper.Execute(Program.logConnectionString, sql);
                } 
                  
                if (!hasSignatureImage)
                {
                    sql = "ALTER TABLE SIGNATUREINFO ADD COLUMN SIGNATURE_IMAGE BLOB;";
                    SQLiteHelper.Execute(Program.logConnectionString, sql);
                }
                
                Logger.Info("Complete Update Database log.db Table SIGNATUREINFO");
            }
            catch (Exception ex)
            {
                Logger.Error("Error Update Database gui-db.log Table CONFIG");
                Logger.Error(ex);
            }
        }


        /// <summary>
        /// Inserts or updates the single registration row for offlineRegInfo.unitId. Both
        /// statements are chosen after one existence check, and they share the same named parameter
        /// array. UNIT_ID itself is written into the SQL text, not bound. The result of Execute is
        /// not used. The return value says which path ran: true for an update, false for an insert.
        /// For example, saving unit 5 the first time returns false; saving it again returns true.
        /// </summary>
        public bool createOrUpdateOfflineRegInfo(OfflineRegInfo offlineRegInfo)
        {
            String checkSql = "SELECT 'x' FROM OFFLINEREGINFO WHERE UNIT_ID=" + offlineRegInfo.unitId;
            String insertSql = "INSERT INTO OFFLINEREGINFO (UNIT_ID, REGREFNO, NID, BRANCHNO, TITLENAME, FIRSTNAME, LASTNAME, DEPTNAME, BUILDNAME, VILLAGENAME, FLOORNO, ROOMNO, ADDNO, MOONO, SOI, STREETNAME, PROVINCE, AMPHUR, TUMBON, POSTCODE, TELEPHONE, EMAIL) VALUES("
               + offlineRegInfo.unitId + ",@REGREFNO,@NID,@BRANCHNO,@TITLENAME," +
               "@FIRSTNAME,@LASTNAME,@DEPTNAME,@BUILDNAME,@VILLAGENAME," +
               "@FLOORNO,@ROOMNO,@ADDNO,@MOONO,@SOI,@STREETNAME," +
               "@PROVINCE,@AMPHUR,@TUMBON,@POSTCODE,@TELEPHONE,@EMAIL)";
            String updateSql = "UPDATE OFFLINEREGINFO " +
                " SET REGREFNO=@REGREFNO, NID=@NID, BRANCHNO=@BRANCHNO, TITLENAME=@TITLENAME, FIRSTNAME=" +
                "@FIRSTNAME, LASTNAME=@LASTNAME, DEPTNAME=@DEPTNAME, BUILDNAME=@BUILDNAME, VILLAGENAME=@VILLAGENAME, FLOORNO=" +
                "@FLOORNO, ROOMNO=@ROOMNO, ADDNO=@ADDNO, MOONO=@MOONO, SOI=@SOI, STREETNAME=@STREETNAME, PROVINCE=" +
                "@PROVINCE, AMPHUR=@AMPHUR, TUMBON=@TUMBON, POSTCODE=@POSTCODE, TELEPHONE=@TELEPHONE, EMAIL=@EMAIL" +
                " WHERE UNIT_ID=" + offlineRegInfo.unitId;
            // One array serves both statements because SQLite binds parameters by name, and both
            // statements use the same twenty-one names.
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@REGREFNO", offlineRegInfo.regRefNo),
                                textParam("@NID", offlineRegInfo.nid),
                                textParam("@BRANCHNO", offlineRegInfo.branchNo),
                                textParam("@TITLENAME", offlineRegInfo.titleName),
                                textParam("@FIRSTNAME", offlineRegInfo.firstName),
                                textParam("@LASTNAME", offlineRegInfo.lastName),
                                textParam("@DEPTNAME", offlineRegInfo.deptName),
                                textParam("@BUILDNAME", offlineRegInfo.buildName),
                                textParam("@VILLAGENAME", offlineRegInfo.villageName),
                                textParam("@FLOORNO", offlineRegInfo.floorNo),
                                textParam("@ROOMNO", offlineRegInfo.roomNo),
                                textParam("@ADDNO", offlineRegInfo.addNo),
                                textParam("@MOONO", offlineRegInfo.mooNo),
                                textParam("@SOI", offlineRegInfo.soi),
                                textParam("@STREETNAME", offlineRegInfo.streetName),
                                textParam("@PROVINCE", offlineRegInfo.province),
                                textParam("@AMPHUR", offlineRegInfo.amphur),
                                textParam("@TUMBON", offlineRegInfo.tumbon),
                                textParam("@POSTCODE", offlineRegInfo.postCode),
                                textParam("@TELEPHONE", offlineRegInfo.telephone),
                                textParam("@EMAIL", offlineRegInfo.email)
                                };
            String sql = null;
            // The same DataTable decides the statement here and the return value at the end, so
            // both reflect the state before the write.
            DataTable dt = SQLiteHelper.Select(guiConnString, checkSql);
            if (dt.Rows.Count > 0)
            {
                sql = updateSql;
            }
            else
            {
                sql = insertSql;
            }

            int result = SQLiteHelper.Execute(guiConnString, sql, param);
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Maps a TITLE_CODE to its DESCRIPTION in RDBTITLE. Returns "-" when the code is not
        /// found. If several rows match, the last one read wins.
        /// </summary>
        public string getTitleName(string titleCode)
        {
            String sql = "SELECT DESCRIPTION FROM RDBTITLE WHERE TITLE_CODE = @TITLE_CODE";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@TITLE_CODE", titleCode)
                                };
            string titleName = "-";
            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql, param);
            foreach (DataRow dr in dt.Rows)
            {
                titleName = Helper.obj2str(dr["DESCRIPTION"]);

            }

            return titleName;
        }

        /// <summary>
        /// Reverse of getTitleName: maps a DESCRIPTION to its TITLE_CODE, defaulting to "9999" when
        /// nothing matches. If several rows match, the last one read wins.
        /// </summary>
        public string getTitleCode(string titleName)
        {
            string titleCode = "9999";
            String sql = "SELECT TITLE_CODE FROM RDBTITLE WHERE DESCRIPTION = @DESCRIPTION";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@DESCRIPTION", titleName)
                                };

            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql, param);
            foreach (DataRow dr in dt.Rows)
            {
                titleCode = Helper.obj2str(dr["TITLE_CODE"]);

            }

            return titleCode;
        }

        /// <summary>
        /// True when a signature with both this unit id and this SIGN_ID exists. Both ints are
        /// formatted into the SQL text.
        /// </summary>
        public bool chkSignatureByID(int unitId, int signatureID)
        {
            String sql = string.Format("SELECT 'x' FROM SIGNATUREINFO WHERE UNIT_ID={0} AND SIGN_ID = {1}", unitId, signatureID);
            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql);

            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Inserts or updates a signature row keyed by the pair (unitId, signId). chkSignatureByID
        /// picks the statement. A SIGN_ID already used under a different unit does not match, so
        /// the INSERT path runs. UPD_DATE or CREATE_DATE is set by SQLite's datetime('now'), which
        /// is UTC. Returns true when Execute returns a value above zero.
        /// </summary>
        public bool insertSignatureInfo(SignatureInfo signInfo)
        {
            string sql = string.Empty;
            int iRet = 0;

            bool chkSign = chkSignatureByID(signInfo.unitId, signInfo.signId);

            if (chkSign)
            {
                sql = @" UPDATE SIGNATUREINFO set TITLE_NAME = @TITLE_NAME,
                                              FIRSTNAME = @FIRSTNAME,
                                              SURNAME = @SURNAME,
                                              JOB_POSITION = @JOB_POSITION ,
                                              ISSUE_DATE = @ISSUE_DATE,
                                              ISSUE_MONTH = @ISSUE_MONTH,
                                              ISSUE_YEAR = @ISSUE_YEAR,
                                              FILE_PATH = @FILE_PATH,
                                              FILE_NAME = @FILE_NAME,
                                              FILE_SIZE = @FILE_SIZE,
                                              FILE_STATUS = @FILE_STATUS,
                                              ACTIVE = @ACTIVE,
                                              TITLE_CODE = @TITLE_CODE,
                                              SIGNATURE_IMAGE = @SIGNATURE_IMAGE,
                                              UPD_DATE = datetime('now')
                         WHERE UNIT_ID = @UNIT_ID AND SIGN_ID = @SIGN_ID";
            }
            else
            {
                sql = @"INSERT INTO SIGNATUREINFO (UNIT_ID, SIGN_ID, TITLE_NAME, FIRSTNAME, SURNAME, JOB_POSITION , ISSUE_DATE, ISSUE_MONTH, ISSUE_YEAR, FILE_PATH, FILE_NAME,FILE_SIZE,FILE_STATUS, ACTIVE, TITLE_CODE, SIGNATURE_IMAGE, CREATE_DATE)
                        VALUES (@UNIT_ID, @SIGN_ID, @TITLE_NAME, @FIRSTNAME, @SURNAME, @JOB_POSITION , @ISSUE_DATE, @ISSUE_MONTH, @ISSUE_YEAR, @FILE_PATH, @FILE_NAME, @FILE_SIZE, @FILE_STATUS, @ACTIVE, @TITLE_CODE, @SIGNATURE_IMAGE, datetime('now'))";

            }

            // Parameters are built directly rather than through textParam, so values keep their
            // own types (ints for ids, signImage for the BLOB column) and nulls are not replaced
            // with ''. Order in the array does not matter; binding is by name, so @ACTIVE listed
            // last still fills its place in the SQL.
            SQLiteParameter[] param = new SQLiteParameter[]{
                                new SQLiteParameter("@UNIT_ID",signInfo.unitId),
                                new SQLiteParameter("@SIGN_ID",signInfo.signId),
                                new SQLiteParameter("@TITLE_NAME",signInfo.signTitleName),
                                new SQLiteParameter("@FIRSTNAME",signInfo.signFirstName),
                                new SQLiteParameter("@SURNAME",signInfo.signSurName),
                                new SQLiteParameter("@JOB_POSITION",signInfo.signJobPostion),
                                new SQLiteParameter("@ISSUE_DATE",signInfo.signDayIssue),
                                new SQLiteParameter("@ISSUE_MONTH",signInfo.signMonthIssue),
                                new SQLiteParameter("@ISSUE_YEAR",signInfo.signYearIssue),
                                new SQLiteParameter("@FILE_PATH",signInfo.signFilePath),
                                new SQLiteParameter("@FILE_NAME",signInfo.signFileName),
                                new SQLiteParameter("@FILE_SIZE",signInfo.signFileSize),
                                new SQLiteParameter("@FILE_STATUS",signInfo.signFileStatus),
                                new SQLiteParameter("@TITLE_CODE",signInfo.signTitleCode),
                                new SQLiteParameter("@SIGNATURE_IMAGE",signInfo.signImage),
                                new SQLiteParameter("@ACTIVE",signInfo.activeStatus)};
            iRet = SQLiteHelper.Execute(Program.logConnectionString, sql, param);

            return iRet > 0 ? true : false;
        }




        /// <summary>
        /// Returns the highest SIGN_ID across all units, or 0 when the table has no rows.
        /// </summary>
        public int getSignId()
        {
            String sql = "SELECT SIGN_ID FROM SIGNATUREINFO ORDER BY SIGN_ID DESC LIMIT 1";
            int iSignId = 0;
            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql);
            foreach (DataRow dr in dt.Rows)
            {
                iSignId = Helper.obj2int(dr["SIGN_ID"]);

            }

            return iSignId;
        }
        /// <summary>
        /// Computes one more than the highest SIGN_ID across the whole table, so numbering is
        /// shared by all units. IFNULL makes an empty table give 1; a table whose highest id is 7
        /// gives 8. Nothing is reserved: the number only exists in the table once
        /// insertSignatureInfo writes the row.
        /// </summary>
        public int getNewSignId(int unitId)
        {
            String sql = "SELECT IFNULL(MAX(SIGN_ID), 0)  +1 SIGN_ID FROM SIGNATUREINFO";
            int iSignId = 0;
            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql);
            foreach (DataRow dr in dt.Rows)
            {
                iSignId = Helper.obj2int(dr["SIGN_ID"]);

            }

            return iSignId;
        }

        /// <summary>
        /// Returns FILE_PATH and FILE_NAME joined with no separator for every signature row, across
        /// all units and file statuses. The stored path must therefore already end with a directory
        /// separator for the result to be a usable file path.
        /// </summary>
        public List<string> getSignData()
        {
            List<string> data = new List<string>();
            string strSql = "SELECT FILE_PATH, FILE_NAME FROM SIGNATUREINFO ";

            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, strSql);
            foreach (DataRow dr in dt.Rows)
            {
                data.Add(Helper.obj2str(dr["FILE_PATH"]) + Helper.obj2str(dr["FILE_NAME"]));
            }

            return data;
        }

        /// <summary>
        /// Lists the signatures of one unit whose FILE_STATUS is '1'. Only signId and signFullname
        /// ("FIRSTNAME SURNAME", joined by one space) are filled on each SignatureInfo.
        /// </summary>
        public List<SignatureInfo> getAllSign(int unitId)
        {
            string sql = string.Format(@"SELECT * FROM SIGNATUREINFO WHERE FILE_STATUS='1' AND UNIT_ID = {0} ",unitId);
            SignatureInfo signInfo = null;
            List<SignatureInfo> lstSign = new List<SignatureInfo>();

            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, sql);
            foreach (DataRow dr in dt.Rows)
            {
                signInfo = new SignatureInfo();
                signInfo.signId = Helper.obj2int(dr["SIGN_ID"]);
                signInfo.signFullname = Helper.obj2str(dr["FIRSTNAME"]) + " " + Helper.obj2str(dr["SURNAME"]);
                lstSign.Add(signInfo);
            }

            return lstSign;
        }

        /// <summary>
        /// Loads the titles marked INUSE '1', ordered by TITLE_CODE. getAllSignature uses them to
        /// turn a stored code into its description.
        /// </summary>
        public List<RdbTitle> getAllTitle()
        {
            RdbTitle title = null;
            List<RdbTitle> titles = new List<RdbTitle>();
            string strsql = "select * from RDBTITLE where INUSE='1' order by TITLE_CODE";
            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, strsql);
            foreach (DataRow dr in dt.Rows)
            {
                title = new RdbTitle();
                title.titleCode = Helper.obj2str(dr["TITLE_CODE"]);
                title.titleName = Helper.obj2str(dr["DESCRIPTION"]);
                title.taxPayerType = Helper.obj2str(dr["TAXPAYER_TYPE"]);

                titles.Add(title);
            }
            return titles;
        }

        /// <summary>
        /// Builds combo box entries for one unit, starting with a "---Select---" placeholder. The
        /// placeholder's Value is the int 0, while every signature entry's Value is the SIGN_ID as
        /// a string, so callers comparing Value must allow for both types. Rows with UNIT_ID '0'
        /// are included alongside the unit's own rows.
        /// </summary>
        public List<ComboboxItem> getAllSignature(string unitID)
        {
            List<ComboboxItem> allTitle = new List<ComboboxItem>();
            // Titles are loaded once up front so each signature row can look up its title text in
            // memory instead of querying per row.
            foreach (RdbTitle title in getAllTitle())
            {
                allTitle.Add(new ComboboxItem { Text = Helper.obj2str(title.titleName), Value = Helper.obj2str(title.titleCode) });
            }


            List<ComboboxItem> signatures = new List<ComboboxItem>();
            signatures.Add(new ComboboxItem { Text = "---Select---", Value = 0 });


            string strSql = "SELECT * FROM SIGNATUREINFO WHERE UNIT_ID in ('0', @UNIT_ID)";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                textParam("@UNIT_ID", unitID)
                                };

            DataTable dt = SQLiteHelper.Select(Program.logConnectionString, strSql, param);
            foreach (DataRow dr in dt.Rows)
            {
                ComboboxItem item = new ComboboxItem();
                item.Value = Helper.obj2str(dr["SIGN_ID"]);

                // Finds the description for the row's TITLE_CODE. FirstOrDefault yields null when
                // no in-use title matches, and String.Format then renders it as empty, so the
                // entry shows just the names.
                string firstPrefix = allTitle.Where(x => x.Value.Equals(Helper.obj2str(dr["TITLE_CODE"]))).Select(x => x.Text).FirstOrDefault();
                // No space separates the title from the first name. With title text "T", first
                // name "A" and surname "B", the entry reads "TA B".
                item.Text = String.Format("{0}{1} {2}", firstPrefix, Helper.obj2str(dr["FIRSTNAME"]), Helper.obj2str(dr["SURNAME"]));

                signatures.Add(item);


            }

            return signatures;
        }

        /// <summary>
        /// Returns one more than the highest UNIT_ID, for example 4 when the highest is 3. On an
        /// empty UNIT table MAX is NULL and NULL + 1 stays NULL, so the result is whatever
        /// Helper.obj2int returns for a null value.
        /// </summary>
        public int getMaxUnitId()
        {
            int unitId = 0;
            String sql = "SELECT MAX(UNIT_ID) + 1 as UNIT_ID FROM UNIT ";
            DataTable dt = SQLiteHelper.Select(guiConnString, sql);
            foreach (DataRow dr in dt.Rows)
            {
                unitId = Helper.obj2int(dr["UNIT_ID"]);
            }

            return unitId;
        }

        /// <summary>
        /// Deletes by SIGN_ID alone, whatever unit the row belongs to. Returns true when Execute
        /// returns a value above zero.
        /// </summary>
        public bool deleteSignatureByID(int signatureID)
        {
            int iRet = 0;
            string strSql = @"DELETE FROM SIGNATUREINFO WHERE SIGN_ID=@signatureID ";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                new SQLiteParameter("@signatureID",signatureID)
                                };
            iRet = SQLiteHelper.Execute(Program.logConnectionString, strSql, param);

            return iRet > 0 ? true : false;

        }

        /// <summary>
        /// Returns the raw rows for one SIGN_ID with every column, so callers read fields by column
        /// name. When the id does not exist, the table has no rows.
        /// </summary>
        public DataTable getSignatureInfo(int signatureID)
        {

            string strSql = @"SELECT * FROM SIGNATUREINFO WHERE SIGN_ID=@signatureID ";
            SQLiteParameter[] param = new SQLiteParameter[]{
                                new SQLiteParameter("@signatureID",signatureID)
                                };

            return SQLiteHelper.Select(Program.logConnectionString, strSql, param);
        }

    }
}
