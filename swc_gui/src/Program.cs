/*
 * Program entry point. It creates the data-access objects and keeps them in static fields that the
 * rest of the application shares. It runs the table checks and creation calls, sets the log
 * connection string, and then runs the main form until it closes. The version strings are computed
 * once, from the assembly that contains frmUnit, when the class is first used.
 */
using System;
using System.Windows.Forms;
using System.IO;
using dranolix;
using zenrevel;

namespace swc_gui
{
    static class Program
    {
        public const string guiConnectionString = "Data Source=gui-db.db;Version=3;";
        
        public static Util.UnitDao unitDao = null;
        public static Util.RDBDao rdbDao = null;
        public static Util.EmployeeDao empDao = null;
        public static Util.MasterDoa masterDoa = null;
        public static Util.ConvertDoa convertDoa = null;
        public static UnitModel Current_Unit = null;
        public static string appName = "swc_gui";
        public static string appPath = Path.GetDirectoryName(Application.ExecutablePath);
        
        public static string ProductName = "SWC-UI";
        public static string ProductAssemblyVersion = Helper.obj2ProductAssemblyBuild(typeof(frmUnit).Assembly.GetName().Version);
        public static string ProductVersionNumber = Helper.obj2ProductAssembly(typeof(frmUnit).Assembly.GetName().Version);
        
        public static string ConfigXMLPath = @"..\config\config.xml";
       
        public static string logConnectionString = string.Empty;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its UI thread, for example for the
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            unitDao = new Util.UnitDao();
            // These table checks run before any window exists and before the other data objects
            // are created.
            unitDao.checkUpdateJavaColumn();
            unitDao.checkTableOfflineRegInfo();
            rdbDao = new Util.RDBDao();
            empDao = new Util.EmployeeDao();
            masterDoa = new Util.MasterDoa();
            convertDoa = new Util.ConvertDoa();

            Application.EnableVisualStyles();
            // This must be called before the first window is created, or it throws.
            // Application.Run comes later, which keeps that order.
            Application.SetCompatibleTextRenderingDefault(false);
            masterDoa.createdCommonTable();
            // The log connection string is set before createdMasterTable runs and before the main
            // form opens.
            logConnectionString = "Data Source = ..\\log.db;Version=3;Pooling=true;"; 
            masterDoa.createdMasterTable();
            // Blocks until frmUnit closes, which ends the program.
            Application.Run(new frmUnit());
            
        }
    }
}
