using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Regent.Report.Define;
using RegentControls;
using Torvoza.Core;
using Xunit;

// The forms share one database connection string and one WinForms thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torvoza.Wms.Tests
{
    /// <summary>
    /// Runs each test on a new database made from schema.sql, with two warehouses, goods in two
    /// size classes, shelves in storage areas and the operator "admin", and helps a test drive a
    /// real form by its controls' designer names.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "wms-test-" + Guid.NewGuid().ToString("N") + ".db");

        protected FormTest()
        {
            DataAccess.ConnectionString = "Data Source=" + dbFile;
            ReportHelper.Operator = "admin";
            Sql(@"INSERT INTO Warehouse (Warehouse_No, Warehouse_Na) VALUES ('W01','一号仓'),('W02','二号仓');
                INSERT INTO SizeClass VALUES ('A','S1','36'),('A','S2','37'),('A','S3','38'),('B','S1','S'),('B','S2','M');
                INSERT INTO Goods (Goods_No, Goods_Name, SizeClass, UnitPrice) VALUES ('G01','皮鞋','A',100),('G02','T恤','B',50);
                INSERT INTO Color VALUES ('01','黑'),('02','白');
                INSERT INTO GoodsStorageAreas VALUES ('W01','A1','一区','拣货'),('W01','A2','二区','存储'),('W02','B1','三区','拣货');
                INSERT INTO Shelf VALUES ('SH1','N1','M1','架一','W01','A1'),('SH2','N2','M2','架二','W01','A2'),('SH3','N3','M3','架三','W02','B1');
                INSERT INTO Users VALUES ('admin','管理员'),('u2','用户二');");
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            File.Delete(dbFile);
        }

        protected static void Sql(string sql, params object[] values) => DataAccess.Execute(sql, values);

        protected static T Open<T>() where T : Form, new()
        {
            var form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Find<T>(Control root, string name) where T : Control =>
            (T)root.Controls.Find(name, true).Single();

        protected static ReportQueryPanel Panel(Form form) => Find<ReportQueryPanel>(form, "queryPanel1");

        protected static ToolStripItem Button(Form form, string name) =>
            Panel(form).Controls.OfType<ToolStrip>().Single().Items[name];

        /// <summary>Presses Query and returns the grid's rows; a message box it opens is closed and its text kept in Message.</summary>
        protected DataTable Query(Form form)
        {
            Run(() => Button(form, "queryButton").PerformClick());
            return Panel(form).GridControl.DataSource;
        }

        /// <summary>Runs the action; a message box it opens is closed and its text kept in Message.</summary>
        protected void Run(Action action)
        {
            Message = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => CloseMessageBox();
                timer.Start();
                action();
                Application.DoEvents();
            }
        }

        protected string Message { get; private set; }

        /// <summary>
        /// Focuses the grid cell of the first row whose column "keyField" holds "key" and the
        /// column "field" (nothing with no keyField), double-clicks it and returns the rows of
        /// the DetailForm it opens (which is closed), or null when none opens.
        /// </summary>
        protected static DataTable DoubleClick(Form form, string keyField = null, string key = null, string field = null)
        {
            var grid = Panel(form).GridControl;
            var view = grid.GridView;
            if (keyField != null)
            {
                view.FocusedColumn = view.Columns[field];
                view.FocusedRowHandle = Enumerable.Range(0, grid.DataSource.Rows.Count).First(i => view.GetRowCellValue(i, keyField).ToString() == key);
            }
            DataTable detail = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.OfType<DetailForm>().FirstOrDefault();
                    if (open == null)
                        return;
                    detail = open.dgDetail.DataSource;
                    open.Close();
                };
                timer.Start();
                var dataGrid = grid.Controls.OfType<DataGridView>().Single();
                typeof(DataGridView).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dataGrid, new object[] { EventArgs.Empty });
                Application.DoEvents();
            }
            return detail;
        }

        protected static DataRow[] Rows(DataTable table, string filter) => table.Select(filter);

        /// <summary>Raises a control's event as WinForms does, through its On... method (OnClick, OnValidated).</summary>
        protected static void Raise(Control control, string onEvent) =>
            typeof(Control).GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });

        private void CloseMessageBox()
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null)
                return;
            Message = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
            box.Close();
        }
    }
}
