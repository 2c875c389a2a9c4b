/*
 * Shows appdata.dataQuickTXT as grid rows numbered from 1 and keeps the list and the grid in step.
 * Add appends an empty entry and row, up to 32 entries. Delete removes the entry of the current
 * row, or the last one when no cell is current, keeps at least one, and rebuilds the grid through
 * Init_Dgv. Typed text reaches the list only in CellEndEdit, which writes into shown, the list the
 * grid was last built from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 快捷文本：表格中每行一条，可添加、编辑、删除（至少保留一条，至多32条）
    /// </summary>
    public partial class FormQuickText : Form
    {
        private DataApplication appdata = null;
        private Promptlist promp = new Promptlist();
        private bool en = false;
        /// <summary>
        /// True while Init_Dgv clears and refills the rows, so any CellEndEdit raised meanwhile is
        /// not written back.
        /// </summary>
        private bool loading = false;
        /// <summary>表格显示的列表（打开文件后换成新列表，旧表格结束编辑时不写入新列表）</summary>
        private List<DataQuickTXT> shown = null;

        public FormQuickText(DataApplication data)
        {
            InitializeComponent();
            en = FormMain.GetLang() == "English";
            this.Text = en ? "Quick Text" : "快捷文本";
            col_Number.HeaderText = en ? "No." : "序号";
            col_Text.HeaderText = en ? "Quick Text" : "快捷文本";
            btn_add.Text = en ? "Add" : "添加";
            btn_delet.Text = en ? "Delete" : "删除";
            Init_Dgv(data);
        }
        /// <summary>
        /// 按数据重建表格
        /// </summary>
        public void Init_Dgv(DataApplication data)
        {
            appdata = data;
            shown = data.dataQuickTXT;
            loading = true;
            dgv_quicktext.Rows.Clear();
            for (int i = 0; i < appdata.dataQuickTXT.Count; i++)
            {
                // Row numbers are positions plus one, e.g. the third entry shows 3.
                dgv_quicktext.Rows.Add(i + 1, appdata.dataQuickTXT[i].QuickTxt);
            }
            loading = false;
        }
        private void btn_add_Click(object sender, EventArgs e)
        {
            // At 32 entries nothing is added and only the message is shown.
            if (appdata.dataQuickTXT.Count >= 32)
            {
                MessageBox.Show(promp.prompt[0]);
                return;
            }
            appdata.dataQuickTXT.Add(new DataQuickTXT());
            // The number equals the new count, e.g. the fourth entry shows 4, matching Init_Dgv.
            dgv_quicktext.Rows.Add(appdata.dataQuickTXT.Count, "");
            // Because the grid uses EditOnEnter, making the new text cell current starts editing
            // it.
            dgv_quicktext.CurrentCell = dgv_quicktext.Rows[dgv_quicktext.Rows.Count - 1].Cells[1];
        }
        private void btn_delet_Click(object sender, EventArgs e)
        {
            if (appdata.dataQuickTXT.Count <= 1)
            {
                MessageBox.Show(en ? "Minimum quantity reached" : "已达最少数量");
                return;
            }
            int index = dgv_quicktext.CurrentCell == null ? appdata.dataQuickTXT.Count - 1 : dgv_quicktext.CurrentCell.RowIndex;
            appdata.dataQuickTXT.RemoveAt(index);
            // Rebuilding renumbers the rows: deleting row 2 of 4 makes the old rows 3 and 4 show 2
            // and 3.
            Init_Dgv(appdata);
            // Clamped to the new last row: deleting index 3 of 4 leaves 3 rows, so Min(3, 2)
            // selects index 2.
            dgv_quicktext.CurrentCell = dgv_quicktext.Rows[Math.Min(index, dgv_quicktext.Rows.Count - 1)].Cells[1];
        }
        private void dgv_quicktext_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row check skips rows that no longer have an entry in shown.
            if (!loading && e.ColumnIndex == col_Text.Index && e.RowIndex < shown.Count)
            {
                shown[e.RowIndex].QuickTxt = Convert.ToString(dgv_quicktext.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            }
        }
    }
}
