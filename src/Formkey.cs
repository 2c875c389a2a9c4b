/*
 * Edits the button assignments of a DataApplication: short and long press for eight keys, plus six
 * one-touch call entries, each choice stored as the position of the option picked. The constructor
 * fills the localized option lists and grid rows. Init_Dgv then stores the data and runs refresh,
 * which rebuilds the per-row contact and message lists and calls load_datagridview. loadData1 then
 * shows the key grid. Both display passes reset out-of-range stored values to 0 and write that
 * back, with Initflg set so dgv_CellValueChanged ignores their writes. Picks made by the user go
 * back through reflection for keys and straight into Data1keycall for calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 按键：可编程按键功能（选项序号即保存值）与一键呼叫1-6
    /// </summary>
    public partial class Formkey : Form
    {
        /// <summary>
        /// Set by Init_Dgv and read by every load and write-back method, so Init_Dgv has to run
        /// before loadData1, refresh or any cell edit.
        /// </summary>
        private DataApplication appdata = null;
        /// <summary>
        /// True while the code itself fills cells, so the value-changed handler does not take those
        /// fills for user picks.
        /// </summary>
        private bool Initflg = false;
        /// <summary>
        /// Gives both the row order of dgv_key and the prefix of the DataKey property names: row 4,
        /// column 2 resolves to property "P1_l".
        /// </summary>
        private static readonly string[] keys = { "Sb1", "Sb2", "Sb3", "Sb4", "P1", "P2", "P3", "P4" };
        /// <summary>
        /// 一键呼叫可选的联系人（全呼除外），依次对应联系人列“无”之后的选项
        /// </summary>
        private List<DataContacter> callContacts = new List<DataContacter>();
        /// <summary>
        /// Localized first entry shared by the function, call-mode and contact lists, so index 0
        /// means none in each of them.
        /// </summary>
        private string none;

        public Formkey(DataApplication data)
        {
            InitializeComponent();
            bool en = FormMain.GetLang() == "English";
            string[] functions;
            if (en)
            {
                none = "None";
                functions = new string[] { none, "Emergency", "Scan", "Monitor", "Power Level", "Keypad Lock", "VOX", "Squelch Off",
                    "Torch", "Zone Switch", "One Touch Call 1", "One Touch Call 2", "One Touch Call 3", "One Touch Call 4",
                    "One Touch Call 5", "One Touch Call 6", "Battery Level", "FM Radio", "Encryption" };
                setHeaders("Key", "Short Press", "Long Press", "One Touch Call", "Call Mode", "Contact", "Call Type", "Message");
                col_Callmode.Items.AddRange(none, "Call", "Message");
                col_Calltype.Items.AddRange("Private Call", "Group Call");
                this.Text = "Buttons";
            }
            else
            {
                none = "无";
                functions = new string[] { none, "紧急报警", "扫描", "监听", "功率切换", "键盘锁", "VOX", "静噪关闭",
                    "手电筒", "区域切换", "一键呼叫1", "一键呼叫2", "一键呼叫3", "一键呼叫4",
                    "一键呼叫5", "一键呼叫6", "电池电量", "收音机", "加密" };
                setHeaders("按键", "短按", "长按", "一键呼叫", "呼叫模式", "联系人", "呼叫类型", "短信");
                col_Callmode.Items.AddRange(none, "呼叫", "短信");
                col_Calltype.Items.AddRange("个呼", "组呼");
                this.Text = "按键";
            }
            col_Short.Items.AddRange(functions);
            col_Long.Items.AddRange(functions);
            foreach (string key in keys)
            {
                dgv_key.Rows.Add(key.ToUpper());
            }
            // Six rows, one per one-touch call; load_datagridview reaches these rows by position
            // in appdata.data1keycall.
            for (int i = 0; i < 6; i++)
            {
                dgv_1keycall.Rows.Add((i + 1).ToString());
            }
            // Has to come before loadData1, which reads appdata.dataKey.
            Init_Dgv(data);
            loadData1();
        }
        /// <summary>
        /// The first three texts head the key grid's columns and the next five head the one-touch
        /// grid's columns, so callers pass them in that order.
        /// </summary>
        private void setHeaders(params string[] texts)
        {
            for (int i = 0; i < 3; i++)
                dgv_key.Columns[i].HeaderText = texts[i];
            for (int i = 0; i < 5; i++)
                dgv_1keycall.Columns[i].HeaderText = texts[i + 3];
        }
        /// <summary>
        /// Maps a key-grid cell to its DataKey property: column 1 appends "_s" and any other column
        /// appends "_l", so row 0, column 1 gives "Sb1_s".
        /// </summary>
        private static PropertyInfo keyProperty(int row, int column)
        {
            return typeof(DataKey).GetProperty(keys[row] + (column == 1 ? "_s" : "_l"));
        }
        public void Init_Dgv(DataApplication data)
        {
            appdata = data;
            refresh();
        }
        /// <summary>
        /// 显示按键功能：超出选项范围的值置0
        /// </summary>
        public void loadData1()
        {
            Initflg = true;
            for (int row = 0; row < keys.Length; row++)
            {
                for (int column = 1; column <= 2; column++)
                {
                    PropertyInfo p = keyProperty(row, column);
                    int value = (int)p.GetValue(appdata.dataKey, null);
                    // Both columns hold the same function list, so col_Short's count bounds
                    // long-press values too; with 19 options, a stored 25 becomes 0 and shows the
                    // none entry.
                    if (value < 0 || value >= col_Short.Items.Count)
                    {
                        value = 0;
                        // Writes the reset value back so the data matches what the grid shows.
                        p.SetValue(appdata.dataKey, 0, null);
                    }
                    dgv_key.Rows[row].Cells[column].Value = col_Short.Items[value];
                }
            }
            Initflg = false;
        }
        /// <summary>
        /// 联系人、快捷文本可能已改变：重建这两列的选项并重新显示一键呼叫
        /// </summary>
        public void refresh()
        {
            // Position i in callContacts is shown at combo index i + 1, behind the none entry, and
            // all-call contacts are left out of both lists.
            callContacts.Clear();
            List<object> contacts = new List<object> { none };
            foreach (DataContacter contact in appdata.listContacter)
            {
                if (contact.Call_type != (int)CallType.All_Call)
                {
                    callContacts.Add(contact);
                    contacts.Add(contact.Linker_name);
                }
            }
            List<object> messages = new List<object>();
            // The message list has no none entry and is numbered from 1, so combo index 0 is the
            // first quick text, shown as "1: " followed by its text.
            for (int i = 0; i < appdata.dataQuickTXT.Count; i++)
            {
                messages.Add((i + 1) + ": " + appdata.dataQuickTXT[i].QuickTxt);
            }
            Initflg = true;
            // Each row's combo cell gets its own item list in place of the column's list, so both
            // lists are set cell by cell.
            foreach (DataGridViewRow row in dgv_1keycall.Rows)
            {
                ((DataGridViewComboBoxCell)row.Cells[col_Calllist.Index]).Items.Clear();
                ((DataGridViewComboBoxCell)row.Cells[col_Calllist.Index]).Items.AddRange(contacts.ToArray());
                ((DataGridViewComboBoxCell)row.Cells[col_Message.Index]).Items.Clear();
                ((DataGridViewComboBoxCell)row.Cells[col_Message.Index]).Items.AddRange(messages.ToArray());
            }
            Initflg = false;
            load_datagridview();
        }
        /// <summary>
        /// 显示一键呼叫：已删除的联系人（或全呼）改为“无”，超出范围的序号置0
        /// </summary>
        public void load_datagridview()
        {
            Initflg = true;
            for (int i = 0; i < appdata.data1keycall.Length; i++)
            {
                Data1keycall call = appdata.data1keycall[i];
                DataGridViewCellCollection cells = dgv_1keycall.Rows[i].Cells;
                // A stored index outside its list is reset to 0 in the data itself, not only on
                // screen.
                if (call.Callmode < 0 || call.Callmode >= col_Callmode.Items.Count)
                    call.Callmode = 0;
                if (call.Calltype < 0 || call.Calltype >= col_Calltype.Items.Count)
                    call.Calltype = 0;
                // A contact that is not in callContacts (a deleted or all-call contact, or the
                // none object) gives -1. Calllist then becomes contacterNone, and Items[contact +
                // 1] picks the none entry at 0.
                int contact = callContacts.IndexOf(call.Calllist);
                if (contact < 0)
                    call.Calllist = DataApplication.contacterNone;
                DataGridViewComboBoxCell message = (DataGridViewComboBoxCell)cells[col_Message.Index];
                // With no quick texts the list is empty, so Message becomes 0 and the cell is set
                // to null instead of indexing into an empty list.
                if (call.Message < 0 || call.Message >= message.Items.Count)
                    call.Message = 0;
                cells[col_Callmode.Index].Value = col_Callmode.Items[call.Callmode];
                cells[col_Calllist.Index].Value = ((DataGridViewComboBoxCell)cells[col_Calllist.Index]).Items[contact + 1];
                cells[col_Calltype.Index].Value = col_Calltype.Items[call.Calltype];
                message.Value = message.Items.Count > 0 ? message.Items[call.Message] : null;
            }
            Initflg = false;
        }
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips programmatic fills, header events (row -1) and column 0, which holds the key
            // name or the call number.
            if (Initflg || e.RowIndex < 0 || e.ColumnIndex < 1)
                return;
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            // The saved value is the chosen option's position; -1 means the value is not among the
            // cell's items, and then nothing is written.
            int index = cell.Items.IndexOf(cell.Value);
            if (index < 0)
                return;
            if (sender == dgv_key)
            {
                keyProperty(e.RowIndex, e.ColumnIndex).SetValue(appdata.dataKey, index, null);
                return;
            }
            Data1keycall call = appdata.data1keycall[e.RowIndex];
            if (e.ColumnIndex == col_Callmode.Index)
                call.Callmode = index;
            else if (e.ColumnIndex == col_Calllist.Index)
                call.Calllist = index == 0 ? DataApplication.contacterNone : callContacts[index - 1];
            else if (e.ColumnIndex == col_Calltype.Index)
                call.Calltype = index;
            else
                call.Message = index;
        }
        /// <summary>
        /// 下拉框选中即提交
        /// </summary>
        private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on the dirty notice makes CellValueChanged fire as soon as an option is
            // chosen, rather than when the cell loses focus.
            DataGridView dgv = (DataGridView)sender;
            if (dgv.IsCurrentCellDirty)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Keeps the grid from throwing on a data error, such as a combo value missing from its
            // cell's items after the lists are rebuilt.
            e.ThrowException = false;
        }
    }
}
