using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace easyTrack.Tests
{
    /// <summary>What a person does on the screens: answer modal dialogs and message boxes, find
    /// controls by name, press buttons, click grid rows, open screens.</summary>
    static class Gui
    {
        /// <summary>Runs show, which opens a modal T, and answers it; an exception in answer is
        /// thrown here. A dialog the answer leaves open is closed with Abort.</summary>
        public static void Dialog<T>(Action show, Action<T> answer) where T : Form
        {
            bool answered = false;
            Exception error = null;
            Answer<T>(d => { try { answer(d); answered = true; } catch (Exception ex) { error = ex; } });
            show();
            if (error != null) throw new Exception("Answering " + typeof(T).Name, error);
            Assert.True(answered, typeof(T).Name + " was not shown");
        }

        /// <summary>Shows the dialog, fills it and presses its first button (Save/OK); a dialog still
        /// open after that is closed with Abort.</summary>
        public static DialogResult Dialog<T>(T dialog, Action<T> fill) where T : Form
        {
            DialogResult result = DialogResult.None;
            Dialog(() => result = dialog.ShowDialog(), (T d) => { fill(d); Click(d, "simpleButton1"); });
            dialog.Dispose();
            return result;
        }

        /// <summary>Shows the dialog, fills it and saves it: it must close with OK.</summary>
        public static void Save<T>(T dialog, Action<T> fill) where T : Form
        {
            Assert.Equal(DialogResult.OK, Dialog(dialog, fill));
        }

        /// <summary>Answers the next modal T when it shows.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(f => f is T && f.Modal, f => answer((T)f));
        }

        /// <summary>Answers the next form that matches when it shows; one the answer leaves open is
        /// closed with Abort.</summary>
        public static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (dialog == null) return;
                timer.Dispose();
                try { answer(dialog); }
                finally { if (dialog.Visible && dialog.DialogResult == DialogResult.None) dialog.DialogResult = DialogResult.Abort; }
            };
            timer.Start();
        }

        /// <summary>Runs action with every message box answered by answer; returns the texts shown.</summary>
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            XtraMessageBox.Responder = (text, caption, buttons) => { shown.Add(text); return answer; };
            try { action(); }
            finally { XtraMessageBox.Responder = null; }
            return shown;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }

        public static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        public static GridControl Grid(Control form)
        {
            return Descendants(form).OfType<GridControl>().First();
        }

        /// <summary>Clicks the first cell of the row whose asset_code holds value: this focuses it.</summary>
        public static void Focus(Control form, string value)
        {
            Cell(form, "asset_code", value, null);
        }

        /// <summary>Clicks the check box of the row whose field holds value.</summary>
        public static void Tick(Control form, string field, string value)
        {
            Cell(form, field, value, "CheckMarkSelection");
        }

        public static void Cell(Control form, string field, string value, string column)
        {
            GridControl grid = Grid(form);
            GridView view = (GridView)grid.MainView;
            int row = Enumerable.Range(0, view.RowCount).First(i => ((DataRowView)view.GetRow(i))[field].ToString() == value);
            DataGridView g = grid.Controls.OfType<DataGridView>().Single();
            int col = column == null ? 0 : g.Columns.Cast<DataGridViewColumn>().First(c => ((GridColumn)c.Tag).FieldName == column).Index;
            DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            foreach (string handler in new[] { "OnCellMouseDown", "OnCellMouseClick" })
                typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { e });
        }

        /// <summary>The asset's row, as the explorer hands it to the transaction dialogs.</summary>
        public static DataTable AssetData(string code)
        {
            DataTable assets = new ClsAsset().GetAssetforasset("00", 1), data = assets.Clone();
            data.ImportRow(assets.Select("asset_code = '" + code + "'")[0]);
            return data;
        }

        /// <summary>Opens the screen in main as its menu entry does.</summary>
        public static T Open<T>(MainForm main, string formUrl) where T : Form
        {
            main.OpenForm(formUrl, Convert.ToString(new DataCon().RunScalar("select MENUID from dev_tbl_fa_menu where FormUrl=@p1", new[] { "@p1" }, formUrl)));
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }
    }
}
