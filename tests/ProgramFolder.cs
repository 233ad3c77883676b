using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dranolix;
using swc_gui;
using swc_gui.JalmeTix;
using swc_gui.Util;
using Xunit;

// The program's data access reads the working folder and Program's statics, so tests run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace swc_tests
{
    /// <summary>
    /// A temporary working folder with gui-db.db and log.db, prepared as Program.Main prepares them.
    /// </summary>
    public abstract class ProgramFolder : IDisposable
    {
        private readonly string startFolder = Directory.GetCurrentDirectory();
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "swc_tests_" + Guid.NewGuid().ToString("N"));

        protected ProgramFolder()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            Program.unitDao = new UnitDao();
            Program.unitDao.checkUpdateJavaColumn();
            Program.unitDao.checkTableOfflineRegInfo();
            Program.rdbDao = new RDBDao();
            Program.empDao = new EmployeeDao();
            Program.masterDoa = new MasterDoa();
            Program.masterDoa.createdCommonTable();
            Program.logConnectionString = "Data Source=log.db;Version=3;";
            Program.masterDoa.createdMasterTable();
            Program.Current_Unit = null;
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(startFolder);
            SQLiteConnection.ClearAllPools();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Unit "หน่วยงาน ก" with its CONFIG row, as the Units page adds it.
        /// </summary>
        protected static UnitModel createUnit()
        {
            Program.unitDao.create(new UnitModel { unitName = "หน่วยงาน ก", rdform_path = "/tmp/rd" });
            int id = Program.unitDao.getUnitId("หน่วยงาน ก");
            Program.unitDao.createConfig(id);
            return Program.unitDao.getUnit(id);
        }

        /// <summary>
        /// Shows the page in a form, as frmUnit shows it.
        /// </summary>
        protected static T showPage<T>(Form host) where T : UserControl, new()
        {
            T page = new T();
            host.Controls.Add(page);
            host.Show();
            return page;
        }

        /// <summary>
        /// Runs the action, answering every RJMessageBox it opens with the result, after fill has
        /// seen the box; returns their texts.
        /// </summary>
        protected static List<string> answer(DialogResult result, Action action, Action<RJMessageBox> fill = null)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (RJMessageBox box in Application.OpenForms.OfType<RJMessageBox>().Where(f => f.Visible && f.DialogResult == DialogResult.None).ToList())
                    {
                        shown.Add(field<Label>(box, "lblText").Text);
                        if (fill != null)
                            fill(box);
                        box.DialogResult = result;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        protected static T field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static void raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
