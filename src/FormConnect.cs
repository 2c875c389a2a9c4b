/*
 * Edits a contact list in a four-column grid of index, name, seven-digit ID and call type, and
 * keeps it in step with state held outside the form. That state is the DataContacter list passed
 * in, the static FormMain.name, linkerid and linkertype lists that run parallel to it, and the
 * channel page's cbb_TxLinker combo box, whose items sit one slot after their contact because
 * Reload puts a "none" entry first. Add, insert and delete change all of these together and then
 * call LoadData to repaint the grid. Cell edits are checked in CellEndEdit before being written
 * back. Import replaces the list from a CSV file, after which Reload rebuilds everything and
 * dropRemoved clears channel, call-group and one-key-call references to contacts that are gone.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    public class FormConnect : Form
    {
        private DataGridView dgv_linker;
        private Button btn_add;
        private Button btn_delet;
        private Button btn_insert;
        private Button btn_export;
        private Button btn_import;
        private Label label1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Custom_Components.DataGridViewTextBoxExColumn dataGridViewTextBoxExColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 序号;
        private Custom_Components.DataGridViewTextBoxExColumn 呼叫别名;
        private Custom_Components.DataGridViewTextBoxExColumn 呼叫人ID号;
        private DataGridViewComboBoxColumn 呼叫类型;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so every instance shares it; LoadData rebuilds it each time with the names of
        /// contacts whose Call_type is 1, in list order.
        /// </summary>
        public static List<string> buflinker =null;
       
        /// <summary>
        /// The caller's list itself, not a copy: every add, insert, delete and accepted edit
        /// changes the caller's data directly. LoadData also hands this same reference to
        /// bufForDat.listContacter.
        /// </summary>
        public List<DataContacter> datalinker = null;
        private DataApplication bufForDat = new DataApplication();
        /// <summary>
        /// Message table read in CellEndEdit, at indexes 3 to 6, for the rejected-edit prompts.
        /// </summary>
        private Promptlist promp = new Promptlist();
        public string language = null;
        private List<String> timeshift = new List<string>();
        private string export_linkerlist_filePath = null;
        /// <summary>
        /// Byte budget used by RealText, counted with GetByteLength rather than in characters.
        /// </summary>
        private int m_MaxByteLength = 16;

        /// <summary>
        /// Pools of default names and IDs shared by all instances and refilled by each constructor;
        /// slot i holds contact i+1, so slot 0 is "联系人1", "Contact1" and "0000001". Add and insert
        /// take the first entry not already in use.
        /// </summary>
        private static string[] normal_name_cn = new string[10000];
        private static string[] normal_name_en = new string[10000];
        private static string[] normal_linkerid = new string[10000];

        /// <summary>
        /// Holds the ID a contact had before CellEndEdit switched it to All Call, so it can be
        /// given back when the contact leaves All Call.
        /// </summary>
        public string buf_linkerid = "";
        /// <summary>重建表格时（或联系人列表已被打开的文件替换后）结束编辑所引发的CellEndEdit不写回数据</summary>
        private bool reloading = false;

        /// <summary>
        /// Needs the grid rows and the combo labels in place before LoadData runs, because LoadData
        /// writes into Rows[i] and reads 呼叫类型.Items[Call_type] for every contact.
        /// </summary>
        public FormConnect(List<DataContacter> data)
        {
            InitializeComponent();
            this.datalinker = data;

            // Pads the number to seven digits to match the ID column's MaxInputLength of 7; for
            // example, 42 becomes "0000042".
            for (int i = 0; i < 10000; i++)
            {
                normal_name_cn[i] = "联系人" + (i + 1);
                normal_name_en[i] = "Contact" + (i + 1);
                normal_linkerid[i] = (i + 1).ToString().PadLeft(7, '0');
            }
            
            language = FormMain.GetLang();
            this.dgv_linker.Rows.Clear();

            DataGridViewRow dgvROW = new DataGridViewRow();
            dgvROW.CreateCells(this.dgv_linker);
            dgvROW.ReadOnly = true;
            dgvROW.Cells[1].ReadOnly = false;

            // Creates exactly one empty row per contact; LoadData then fills them by index.
            this.dgv_linker.Rows.Add(datalinker.Count);//绑定数据
            // Must come before LoadData: with an empty item list, the lookup 呼叫类型.Items[Call_type]
            // would throw.
            changeFormLanguage();
            LoadData();
        }




        /// <summary>
        /// Repaints every grid row from datalinker and refreshes buflinker. It assumes the grid
        /// already has at least datalinker.Count rows; callers add rows first, or the grid has them
        /// from an earlier call.
        /// </summary>
        private void LoadData()
        {
            for (int i = 0; i < datalinker.Count; i++)
            {
                // Clamps Call_type so it stays a usable index into the three combo items; for
                // example, a stored 5 becomes 2.
                if (datalinker[i].Call_type>2)
                {
                    datalinker[i].Call_type = 2;
                }
                if (datalinker[i].Linker_about > 1)
                {
                    datalinker[i].Linker_about = 1;
                }
            }
            bufForDat.listContacter = this.datalinker;

            buflinker = new List<string>();
            for (int i = 0; i < this.datalinker.Count; i++)
            {
                if (this.datalinker[i].Call_type == 1)
                {
                    buflinker.Add(this.datalinker[i].Linker_name);
                }
                // Opens the row for editing except the index column, which is always the 1-based
                // position and is rewritten on every load.
                this.dgv_linker.Rows[i].ReadOnly = false;
                this.dgv_linker.Rows[i].Cells[0].ReadOnly = true;
                this.dgv_linker.Rows[i].Cells[0].Value = i + 1;
                this.dgv_linker.Rows[i].Cells[1].Value = this.datalinker[i].Linker_name;
                this.dgv_linker.Rows[i].Cells[2].Value = this.datalinker[i].Linker_ID;
                // Chooses the display text by position, so the label shown depends on which
                // language changeFormLanguage loaded.
                this.dgv_linker.Rows[i].Cells[3].Value = 呼叫类型.Items[this.datalinker[i].Call_type];
                // The ID cell is locked for All Call contacts, whose ID CellEndEdit replaced with
                // the placeholder "*******".
                if (this.datalinker[i].Call_type == (int)CallType.All_Call)
                {
                    this.dgv_linker.Rows[i].Cells[2].ReadOnly = true;
                }
                else
                {
                    this.dgv_linker.Rows[i].Cells[2].ReadOnly = false;
                }
            
            }
        }
        /// <summary>
        /// Replaces the list and rebuilds the rows from values alone; it sets no read-only flags,
        /// does no clamping and leaves buflinker unchanged.
        /// </summary>
        public void Init_DGV(List<DataContacter> data)
        {
            this.datalinker = data;
            this.dgv_linker.Rows.Clear();
            for (int i = 0; i < datalinker.Count; i++)
            {
                dgv_linker.Rows.Add(i + 1, datalinker[i].Linker_name, datalinker[i].Linker_ID
                    , 呼叫类型.Items[datalinker[i].Call_type]);
            }
        }

        private void FormLinker_Load(object sender, EventArgs e)
        { }


        /// <summary>
        /// Any language value other than "English" gets the Chinese labels. Item order must stay
        /// single, group, all call, because Call_type is used directly as the item index everywhere
        /// in this form.
        /// </summary>
        private void changeFormLanguage()
        {

            if (language != "English")
            {

                 呼叫类型.Items.Clear();
                 呼叫类型.Items.Add("单呼");
                 呼叫类型.Items.Add("组呼");
                 呼叫类型.Items.Add("全呼");
              
            }
            else if (language == "English")
            {

                 呼叫类型.Items.Clear();
                 呼叫类型.Items.Add("Private Call");
                 呼叫类型.Items.Add("Group Call");
                 呼叫类型.Items.Add("All Call");
           
            }

        }

        /// <summary>  
        /// 移除重复数据  
        /// </summary>  
        /// <param name="source">原始数据</param>  
        /// <param name="destination">移除数据</param>  
        /// <returns>移除后的结果集</returns>  
        public static List<string> removeAll(List<string> source, List<string> destination)
        {

            // Keeps the order of source, and any duplicates in it, while dropping every value
            // found in destination; for example, source [a, b, a, c] with destination [a] gives
            // [b, c]. Hashing destination makes each lookup constant time instead of a scan of the
            // whole list.
            List<string> newList = new List<string>();

            HashSet<string> hasRemovedSet = new HashSet<string>(destination);

            for (int i = 0; i < source.Count; i++)
            {
                string key = source[i];
                if (!hasRemovedSet.Contains(key))
                {
                    newList.Add(key);
                }
            }
            return newList;
        }


        /// <summary>
        /// Appends a contact with the first unused default name and ID, mirrors it into the
        /// parallel lists and the transmit combo box, and then repaints through LoadData. At 10000
        /// contacts nothing is added, but the grid is still reloaded.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            List<string> bufname_cn = new List<string>(normal_name_cn);
            List<string> bufname_en = new List<string>(normal_name_en);
            List<string> bufname_linkerid = new List<string>(normal_linkerid);

            // While FormMain.name and FormMain.linkerid keep the same length as datalinker, fewer
            // than 10000 contacts leave at least one pool entry free, so the [0] reads below have
            // something to return.
            if (datalinker.Count < 10000)
            { 
                string bufname = "";		

                DataGridViewRow dgvRow = new DataGridViewRow();
                if (language != "English")
                {
                    // Names are matched exactly, so a pool name is free as soon as its contact is
                    // renamed. For example, with names "Contact1" and "Contact3" in use, the new
                    // contact is "Contact2".
                    bufname_cn = removeAll(bufname_cn, FormMain.name);
                    bufname = bufname_cn[0];
                }
                else if (language == "English")
                {
                    bufname_en = removeAll(bufname_en, FormMain.name);
                    bufname = bufname_en[0];
                }

                bufname_linkerid = removeAll(bufname_linkerid, FormMain.linkerid);

                this.datalinker.Add(new DataContacter());
                this.datalinker[this.datalinker.Count - 1].Linker_name = bufname;
                this.datalinker[this.datalinker.Count - 1].Linker_ID = bufname_linkerid[0];
                // Contact_Index mirrors the list position; the channel page maps it to a combo box
                // index by adding 1.
                this.datalinker[this.datalinker.Count - 1].Contact_Index = this.datalinker.Count - 1;
                dgvRow.CreateCells(this.dgv_linker);

                // The row is added empty; the LoadData call at the end fills it from the new
                // contact.
                this.dgv_linker.Rows.Add(dgvRow);//绑定数据

                this.dgv_linker.CurrentCell = this.dgv_linker.Rows[this.dgv_linker.Rows.Count - 1].Cells[0];

                FormMain.name.Add(datalinker[this.datalinker.Count - 1].Linker_name);
                FormMain main = (FormMain)this.ParentForm;
                // Appending at the end keeps the one-slot offset, because the new contact is also
                // last in datalinker. This cast needs the form to be hosted inside a FormMain.
                main.frmchannel.cbb_TxLinker.Items.Add(this.datalinker[this.datalinker.Count - 1].Linker_name);

                FormMain.linkerid.Add(this.datalinker[this.datalinker.Count - 1].Linker_ID);
                FormMain.linkertype.Add(this.datalinker[this.datalinker.Count - 1].Call_type);
            }
            LoadData();
        }

        /// <summary>
        /// Removes the current row's contact from the grid, the list, the transmit combo box and
        /// the parallel lists. The last remaining row cannot be deleted.
        /// </summary>
        private void btn_delet_Click(object sender, EventArgs e)
        {
            if (this.dgv_linker.Rows.Count>1)
            {
                int count = this.dgv_linker.CurrentRow.Index;
                // Clearing CurrentCell ends any open edit while the row still exists, before
                // RemoveAt shifts the indexes.
                this.dgv_linker.CurrentCell = null;

                this.dgv_linker.Rows.RemoveAt(count);
                // Selection moves to the row above the deleted one; for example, deleting row 3
                // selects row 2. Deleting row 0 selects the new row 0.
                if (count > 0)
                {
                    this.dgv_linker.CurrentCell=this.dgv_linker.Rows[count-1].Cells[0];
                }
                else
                {
                    this.dgv_linker.CurrentCell = this.dgv_linker.Rows[0].Cells[0];
                }

                    this.datalinker.RemoveAt(count);
                    // Renumbers only the contacts after the removed one, because those before it
                    // keep their positions.
                    for (int i = count; i < this.datalinker.Count; i++)
                    {
                        this.datalinker[i].Contact_Index = i;
                    }
                    FormMain main = (FormMain)this.ParentForm;
                    // Adds 1 because combo box item 0 is the "none" entry, not a contact.
                    main.frmchannel.cbb_TxLinker.Items.RemoveAt(count + 1);
                    foreach (DataChannelInfo d in FormMain.dataApplication.listChannel)
                    {
                        if (!datalinker.Contains(d.TxContacter))
                        {
                            d.TxContacter = DataApplication.contacterNone;
                        }
                    }
                    dropRemoved();

                    // Reselects the open channel's transmit contact at Contact_Index + 1, and
                    // falls back to item 0 when that index no longer fits the shorter list. For
                    // example, Contact_Index 2 selects item 3.
                    if (FormChannel.channelInforData.TxContacter.Contact_Index < datalinker.Count)
                    {
                        main.frmchannel.cbb_TxLinker.SelectedIndex = FormChannel.channelInforData.TxContacter.Contact_Index + 1;
                    }
                    else
                    {
                        main.frmchannel.cbb_TxLinker.SelectedIndex = 0;
                    }

                    FormMain.name.RemoveAt(count);
                    FormMain.linkerid.RemoveAt(count);
                    FormMain.linkertype.RemoveAt(count);
                
            }
            LoadData();
        }
        /// <summary>
        /// Same defaults as btn_add_Click, but the new contact goes before the current row; for
        /// example, with row 2 current, the new contact takes index 2 and the old one moves to 3. A
        /// current row is required.
        /// </summary>
        private void btn_insert_Click(object sender, EventArgs e)
        {
            List<string> bufname_cn = new List<string>(normal_name_cn);
            List<string> bufname_en = new List<string>(normal_name_en);
            List<string> bufname_linkerid = new List<string>(normal_linkerid);

            if (datalinker.Count < 10000)
            {
                string bufname = "";

                DataGridViewRow dgvRow = new DataGridViewRow();
                if (language != "English")
                {
                    bufname_cn = removeAll(bufname_cn, FormMain.name);
                    bufname = bufname_cn[0];
                }
                else if (language == "English")
                {
                    bufname_en = removeAll(bufname_en, FormMain.name);
                    bufname = bufname_en[0];
                }

                bufname_linkerid = removeAll(bufname_linkerid, FormMain.linkerid);

                int count = this.dgv_linker.CurrentRow.Index;
                this.dgv_linker.CurrentCell = null;
                this.dgv_linker.Rows.Insert(count, dgvRow);

                this.dgv_linker.CurrentCell = this.dgv_linker.Rows[count].Cells[0];

                this.datalinker.Insert(count, new DataContacter());
                this.datalinker[count].Linker_name = bufname;
                this.datalinker[count].Linker_ID = bufname_linkerid[0];

                FormMain.name.Insert(count, datalinker[count].Linker_name);
                FormMain.linkerid.Insert(count, datalinker[count].Linker_ID);
                FormMain.linkertype.Insert(count, this.datalinker[count].Call_type);

                FormMain main = (FormMain)this.ParentForm;
                // Inserts at count + 1 to keep the one-slot offset to the "none" entry.
                main.frmchannel.cbb_TxLinker.Items.Insert(count + 1, FormMain.name[count]);
                // Each contact from the insertion point on has shifted down by one, so
                // Contact_Index is rewritten from count onward.
                for (int i = count; i < this.datalinker.Count; i++)
                {
                    this.datalinker[i].Contact_Index = i;
                }
                if (FormChannel.channelInforData.TxContacter.Contact_Index < datalinker.Count)
                {
                    main.frmchannel.cbb_TxLinker.SelectedIndex = FormChannel.channelInforData.TxContacter.Contact_Index + 1;
                }
                else
                {
                    main.frmchannel.cbb_TxLinker.SelectedIndex = 0;
                }
            }
            LoadData();
        }

        /// <summary>
        /// Checks the edited cell by column, writes accepted values into datalinker and the
        /// parallel lists, and then repaints with LoadData. Rejected values are either restored in
        /// the cell directly or never written to datalinker, so the repaint puts the stored value
        /// back. Any exception is shown in a message box.
        /// </summary>
        private void dgv_linker_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The reference comparison makes sure edits are written back only while this form is
            // showing the application's live contact list.
            if (this.dgv_linker.CurrentCell != null && !reloading && datalinker == FormMain.dataApplication.listContacter)
            {
                int indexrow = this.dgv_linker.CurrentCell.RowIndex;//行数
                int indexcol = this.dgv_linker.CurrentCell.ColumnIndex;//列数
                List<String> bufname_linkerid = new List<string>(normal_linkerid);

                string str = Convert.ToString(this.dgv_linker.CurrentCell.Value);
                try
                {
                    // An edit is only applied to rows that have a slot in FormMain.name.
                    if (indexrow < FormMain.name.Count)
                    {
                        switch (indexcol)
                        {
                            case 1:
                                #region 联系人名称

                                if (this.dgv_linker.Rows[indexrow].Cells[1].Value != null)
                                {
                                    // Rejects a name already used by another contact; retyping the
                                    // row's own name passes. For example, with "A" and "B", typing
                                    // "B" in row 0 is refused and row 0 stays "A".
                                    if (FormMain.name.Contains(this.dgv_linker.Rows[indexrow].Cells[1].Value.ToString())
                                        && FormMain.name[indexrow] != this.dgv_linker.Rows[indexrow].Cells[1].Value.ToString())
                                    {
                                        MessageBox.Show(promp.prompt[3]);
                                    }
                                    else
                                    {
                                        this.datalinker[indexrow].Linker_name = this.dgv_linker.Rows[indexrow].Cells[1].Value.ToString();
                                    }

                                    // Runs in both outcomes, so the list and the combo item always
                                    // take the stored name, whether it is new or restored.
                                    FormMain.name[indexrow] = datalinker[indexrow].Linker_name;

                                    FormMain main = (FormMain)this.ParentForm;
                                    main.frmchannel.cbb_TxLinker.Items[indexrow+1] = FormMain.name[indexrow];

                                }
                                break;
                            #endregion

                            case 2:
                                #region 联系人ID

                                if (this.dgv_linker.Rows[indexrow].Cells[2].Value != null)
                                {
                                    #region 检测ID
                                    // These nine exact values are refused by putting back the
                                    // stored ID.
                                    if (this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "1000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "2000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "3000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "4000000" 
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "5000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "6000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "7000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "8000000"
                                        || this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString() == "9000000"
                                        )
                                    {
                                        this.dgv_linker.Rows[indexrow].Cells[2].Value = this.datalinker[indexrow].Linker_ID;
                                    }

                                    // Short input is zero-padded before the duplicate check, so
                                    // "42" and "0000042" count as the same ID.
                                    if (this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString().Length < 7)
                                    {
                                        string buf = this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString();
                                        buf = buf.PadLeft(7, '0');
                                        this.dgv_linker.Rows[indexrow].Cells[2].Value = buf;
                                    }

                                    // Refuses an ID held by another contact; keeping the row's own
                                    // ID passes.
                                    if (FormMain.linkerid.Contains(this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString())
                                        && FormMain.linkerid[indexrow] != this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString())
                                    {
                                        MessageBox.Show(promp.prompt[4]);
                                        this.dgv_linker.Rows[indexrow].Cells[2].Value = this.datalinker[indexrow].Linker_ID;
                                    }
                                    else
                                    {
                                        this.datalinker[indexrow].Linker_ID = this.dgv_linker.Rows[indexrow].Cells[2].Value.ToString();
                                    }
                                    #endregion

                                    FormMain.linkerid[indexrow] = datalinker[indexrow].Linker_ID;

                                }
                                else
                                {
                                    this.dgv_linker.Rows[indexrow].Cells[2].Value = this.datalinker[indexrow].Linker_name;
                                }
                                break;

                            #endregion

                            // Three outcomes for a new call type. Choosing All Call while another
                            // contact already has it is refused. Choosing All Call when there are
                            // other contacts saves the ID and replaces it with "*******". Any
                            // other valid change is applied, and a contact leaving All Call gets
                            // back its saved ID, or the first free default ID if that one has been
                            // taken meanwhile.
                            case 3:
                                #region 呼叫类型
                                // The row's stored type must differ from the chosen All Call, so
                                // the All Call already in FormMain.linkertype belongs to another
                                // contact; this branch keeps edits from making a second one.
                                if (FormMain.linkertype.Contains((Int32)CallType.All_Call)
                                    && FormMain.linkertype[indexrow] != 呼叫类型.Items.IndexOf(this.dgv_linker.Rows[indexrow].Cells[3].Value)
                                    && (this.dgv_linker.Rows[indexrow].Cells[3].Value.ToString() == "全呼"
                                        || this.dgv_linker.Rows[indexrow].Cells[3].Value.ToString() == "All Call"))
                                {
                                    MessageBox.Show(promp.prompt[5]);
                                    this.dgv_linker.Rows[indexrow].Cells[3].Value = ((DataGridViewComboBoxCell)this.dgv_linker.Rows[indexrow].Cells[3]).Items[datalinker[indexrow].Call_type];
                                }
                                else if ((this.dgv_linker.Rows[indexrow].Cells[3].Value.ToString() == "全呼"
                                        || this.dgv_linker.Rows[indexrow].Cells[3].Value.ToString() == "All Call")
                                        && FormMain.linkertype[indexrow] != 呼叫类型.Items.IndexOf(this.dgv_linker.Rows[indexrow].Cells[3].Value)
                                        && this.datalinker.Count > 1)
                                {
                                    buf_linkerid = datalinker[indexrow].Linker_ID;
                                    this.datalinker[indexrow].Linker_ID = "*******";
                                    this.datalinker[indexrow].Call_type = 呼叫类型.Items.IndexOf(this.dgv_linker.Rows[indexrow].Cells[3].Value);

                                    FormMain.linkerid[indexrow] = datalinker[indexrow].Linker_ID;
                                    

                                }
                                else if (FormMain.linkertype[indexrow] != 呼叫类型.Items.IndexOf(this.dgv_linker.Rows[indexrow].Cells[3].Value)
                                    && 呼叫类型.Items.Contains(this.dgv_linker.Rows[indexrow].Cells[3].Value))
                                {
                                    // Only a single-contact list can reach this case, because the
                                    // branch above handles All Call when Count > 1; this refuses
                                    // All Call for the only contact.
                                    if (this.datalinker.Count == 1
                                        && (this.dgv_linker.Rows[indexrow].Cells[3].Value.ToString() == "全呼"
                                            || this.dgv_linker.Rows[indexrow].Cells[3].Value.ToString() == "All Call"))
                                    {
                                        MessageBox.Show(promp.prompt[6]);
                                        this.dgv_linker.Rows[indexrow].Cells[3].Value = ((DataGridViewComboBoxCell)this.dgv_linker.Rows[indexrow].Cells[3]).Items[datalinker[indexrow].Call_type];
                                    }
                                    else
                                    {
                                        #region
                                        if (this.datalinker[indexrow].Call_type == (int)CallType.All_Call)
                                        {     
                                            if (FormMain.linkerid.Contains(buf_linkerid))
                                            {
                                                // The saved ID is in use again, so the contact gets
                                                // the first default ID not in FormMain.linkerid, for
                                                // example "0000001" if that ID is free.
                                                bufname_linkerid = removeAll(bufname_linkerid, FormMain.linkerid);
                                                this.datalinker[indexrow].Linker_ID = bufname_linkerid[0];
                                            }
                                            else
                                            {
                                                this.datalinker[indexrow].Linker_ID = buf_linkerid;
                                            }
                                            
                                        }
                                        #endregion
                                        this.datalinker[indexrow].Call_type = 呼叫类型.Items.IndexOf(this.dgv_linker.Rows[indexrow].Cells[3].Value);
                                    }
                                }
                              
                                // Both lists are resynced after every branch, so a refused change
                                // just rewrites the stored values unchanged.
                                FormMain.linkertype[indexrow] = this.datalinker[indexrow].Call_type;
                                FormMain.linkerid[indexrow] = this.datalinker[indexrow].Linker_ID;

                                break;
                            #endregion
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                this.LoadData();
            }

        }
        private void dgv_linker_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also attached to the ID column's editing text box by dgv_linker_EditingControlShowing.
        /// In column 2 it only lets digits, backspace (0x08) and '*' through; any other key is
        /// marked handled and dropped.
        /// </summary>
        private void dgv_linker_KeyPress(object sender, KeyPressEventArgs e)
        {
            int indexrow = this.dgv_linker.CurrentCell.RowIndex;//行数
            int indexcol = this.dgv_linker.CurrentCell.ColumnIndex;//列数
            switch (indexcol)
            {
                case 1:
                    if (this.dgv_linker.CurrentCell.Value != null)
                    {
                    }
                    break;
                case 2:
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                       || e.KeyChar == 0x08 || (e.KeyChar == '*'))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    break;
            }

        }

        #region 
        /// <summary>
        /// Returns the current cell's text cut to the longest prefix that fits in m_MaxByteLength
        /// bytes. Byte counts add up character by character, and once the total passes the limit
        /// nothing more is appended. For example, if every character encodes to 2 bytes, 10
        /// characters make 20 bytes and the first 8 are kept.
        /// </summary>
        public string RealText
        {
            get
            {
                if (m_MaxByteLength >= GetByteLength(this.dgv_linker.CurrentCell.Value.ToString()))
                {
                    return this.dgv_linker.CurrentCell.Value.ToString();
                }

                string buf = this.dgv_linker.CurrentCell.Value.ToString();
                if (string.IsNullOrEmpty(buf))
                    return buf;

                char[] cs = buf.ToCharArray();
                StringBuilder result = new StringBuilder();
                int nByteLength = 0;

                for (int i = 0; i < cs.Length; i++)
                {
                    nByteLength += GetByteLength(cs[i].ToString());
                    if (m_MaxByteLength >= nByteLength)
                    {
                        result.Append(cs[i]);
                    }
                }
                return result.ToString();
            }
        }
        /// <summary>
        /// The result depends on the platform's default encoding, so one character may count as
        /// more than one byte.
        /// </summary>
        private int GetByteLength(string text)
        {
            return Encoding.Default.GetBytes(text).Length;
        }

        /// <summary>
        /// The grid reuses its editing controls, so removing the handler before adding it stops the
        /// same text box from firing dgv_linker_KeyPress twice. The combo box editor is set up so
        /// users can type up to two characters and pick a suggestion from the items.
        /// </summary>
        private void dgv_linker_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cbo = e.Control as ComboBox;

            if (cbo != null)
            {
                cbo.MaxLength = 2;
                cbo.DropDownStyle = ComboBoxStyle.DropDown;
                cbo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                cbo.AutoCompleteSource = AutoCompleteSource.ListItems;
            }


            if (e.Control is Custom_Components.DataGridViewTextBoxExControl)
            {
                DataGridView dgv = (DataGridView)sender;
                Custom_Components.DataGridViewTextBoxExControl tb
                    = (Custom_Components.DataGridViewTextBoxExControl)e.Control;
                tb.KeyPress -= dgv_linker_KeyPress;
                tb.KeyPress += dgv_linker_KeyPress;
            }
        }

        /// <summary>
        /// 联系人列表整体改变（导入）后：重建表格、联系人名称/ID/类型列表和信道页的发射联系人列表，
        /// 并使信道、组呼接收列表、一键呼叫不再指向已不存在的联系人
        /// </summary>
        public void Reload()
        {
            // Must stay set until LoadData finishes, because clearing CurrentCell and the rows can
            // raise CellEndEdit.
            reloading = true;
            this.dgv_linker.CurrentCell = null;
            this.dgv_linker.Rows.Clear();
            this.dgv_linker.Rows.Add(datalinker.Count);//绑定数据
            LoadData();
            reloading = false;
        
            // The parallel lists are rebuilt from scratch in datalinker order, so their indexes
            // match the grid rows again.
            FormMain.name.Clear();
            FormMain.linkerid.Clear();
            FormMain.linkertype.Clear();
     
            // Reaches the main form through the static FormMain.frm instead of ParentForm.
            FormMain main = FormMain.frm;

            main.frmchannel.cbb_TxLinker.Items.Clear();
            if (this.language != "English")
            {
                main.frmchannel.cbb_TxLinker.Items.Add("无");
            }
            else if (this.language == "English")
            {
                main.frmchannel.cbb_TxLinker.Items.Add("Off");
            }
            // Renumbers Contact_Index and refills the combo box after its "none" entry, which
            // restores the one-slot offset that the other handlers depend on.
            for (int i = 0; i < this.datalinker.Count; i++)
            {
                this.datalinker[i].Contact_Index = i;
                FormMain.name.Add(datalinker[i].Linker_name);
                main.frmchannel.cbb_TxLinker.Items.Add(this.datalinker[i].Linker_name);

                FormMain.linkerid.Add(this.datalinker[i].Linker_ID);
                FormMain.linkertype.Add(this.datalinker[i].Call_type);
            }
            // Runs only after datalinker holds the final list, since it checks each reference
            // against that list.
            dropRemoved();
        }

        /// <summary>
        /// 信道的发射联系人和一键呼叫中已删除的联系人改为“无”，组呼接收列表中移除
        /// </summary>
        private void dropRemoved()
        {
            // Each check uses List.Contains on the current datalinker, so a reference missing from
            // it counts as removed.
            foreach (DataChannelInfo d in FormMain.dataApplication.listChannel)
            {
                if (!datalinker.Contains(d.TxContacter))
                    d.TxContacter = DataApplication.contacterNone;
            }
            foreach (DataCallGroup g in FormMain.dataApplication.listCallGroup)
                g.contactInCG.RemoveAll(c => !datalinker.Contains(c));
            foreach (Data1keycall k in FormMain.dataApplication.data1keycall)
            {
                if (!datalinker.Contains(k.Calllist))
                    k.Calllist = DataApplication.contacterNone;
            }
        }

        /// <summary>
        /// Passes the live list to the CSV reader. Only a true result leads to Reload; on failure
        /// only a message is shown. Any language value other than the two Chinese ones gets the
        /// English text.
        /// </summary>
        public void btn_import_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Csv文件(*.csv)|*.csv";
            fileDialog.ValidateNames = true;
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = fileDialog.FileName;
                export_linkerlist_filePath = fileName;

                FileCSVTool fileCSVTool = new FileCSVTool();
                if (fileCSVTool.Linker_ReadCsv(fileName, datalinker))
                {
                    #region OOP
                    if (this.language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else if (this.language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else
                    {
                        MessageBox.Show("Success!");
                    }
                    Reload();
                    #endregion 
                }
                else
                {

                    #region OOP
                    if (this.language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件失败！");
                    }
                    else if (this.language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件失敗！");
                    }
                    else
                    {
                        MessageBox.Show("Failed!");
                    }
                    #endregion 
                }

            }

        }

        /// <summary>
        /// Writes datalinker to the stream returned by SaveFileDialog.OpenFile, shows a result
        /// message in the current language, and closes the stream afterwards.
        /// </summary>
        public void btn_export_Click(object sender, EventArgs e)
        {
            Stream myStream = null;
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Csv文件(*.csv)|*.csv";
            fileDialog.ValidateNames = true;
            fileDialog.AddExtension = true;
            fileDialog.RestoreDirectory = true;
            fileDialog.CheckPathExists = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = fileDialog.OpenFile()) != null)
                {
                    export_linkerlist_filePath = fileDialog.FileName;

                    FileCSVTool fileCSVTool = new FileCSVTool();

                    if (!fileCSVTool.Linker_WriteCsv(myStream, datalinker))
                    {
                        #region OOP
                        if (this.language == "Simplified Chinese")
                        {
                            MessageBox.Show("导出失败!", "提示");
                        }
                        else if (this.language == "Traditional Chinese")
                        {
                            MessageBox.Show("导出失敗!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Failure!", "Tips");
                        }
                        #endregion OOP
                    }
                    else
                    {
                        #region OOP
                        if (this.language == "Simplified Chinese")
                        {
                            MessageBox.Show("导出成功!", "提示");
                        }
                        else if (this.language == "Traditional Chinese")
                        {
                            MessageBox.Show("导出成功!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Success!", "Tips");
                        }
                        #endregion OOP
                    }

                    myStream.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Moves focus from the grid to the label, which ends any cell edit in progress.
        /// </summary>
        private void FormLinker_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label1;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's column order, index, name (16 characters), ID (7 characters) and call type,
        /// is what the Cells[0] to Cells[3] indexes elsewhere rely on. AllowUserToAddRows is off,
        /// so rows come only from the form's own code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConnect));
            this.dgv_linker = new DataGridView();
            this.序号 = new DataGridViewTextBoxColumn();
            this.呼叫别名 = new Custom_Components.DataGridViewTextBoxExColumn();
            this.呼叫人ID号 = new Custom_Components.DataGridViewTextBoxExColumn();
            this.呼叫类型 = new DataGridViewComboBoxColumn();
            this.btn_add = new Button();
            this.btn_delet = new Button();
            this.btn_insert = new Button();
            this.btn_export = new Button();
            this.btn_import = new Button();
            this.label1 = new Label();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxExColumn1 = new Custom_Components.DataGridViewTextBoxExColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linker)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_linker
            // 
            this.dgv_linker.AllowUserToAddRows = false;
            this.dgv_linker.AllowUserToResizeRows = false;
            this.dgv_linker.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_linker.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgv_linker.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_linker.Columns.AddRange(new DataGridViewColumn[] {
                this.序号,
                this.呼叫别名,
                this.呼叫人ID号,
                this.呼叫类型});
            this.dgv_linker.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgv_linker.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgv_linker, "dgv_linker");
            this.dgv_linker.MultiSelect = false;
            this.dgv_linker.Name = "dgv_linker";
            this.dgv_linker.RowHeadersVisible = false;
            this.dgv_linker.RowTemplate.Height = 23;
            this.dgv_linker.CellEndEdit += new DataGridViewCellEventHandler(this.dgv_linker_CellEndEdit);
            this.dgv_linker.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgv_linker_EditingControlShowing);
            this.dgv_linker.KeyPress += new KeyPressEventHandler(this.dgv_linker_KeyPress);
            this.dgv_linker.MouseLeave += new EventHandler(this.dgv_linker_MouseLeave);
            // 
            // 序号
            // 
            this.序号.FillWeight = 35F;
            resources.ApplyResources(this.序号, "序号");
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // 呼叫别名
            // 
            resources.ApplyResources(this.呼叫别名, "呼叫别名");
            this.呼叫别名.MaxInputLength = 16;
            this.呼叫别名.Name = "呼叫别名";
            this.呼叫别名.Resizable = DataGridViewTriState.True;
            this.呼叫别名.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.呼叫别名.Text = null;
            // 
            // 呼叫人ID号
            // 
            resources.ApplyResources(this.呼叫人ID号, "呼叫人ID号");
            this.呼叫人ID号.MaxInputLength = 7;
            this.呼叫人ID号.Name = "呼叫人ID号";
            this.呼叫人ID号.Resizable = DataGridViewTriState.True;
            this.呼叫人ID号.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.呼叫人ID号.Text = null;
            // 
            // 呼叫类型
            // 
            this.呼叫类型.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.呼叫类型, "呼叫类型");
            this.呼叫类型.Name = "呼叫类型";
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            // 
            // btn_delet
            // 
            resources.ApplyResources(this.btn_delet, "btn_delet");
            this.btn_delet.Name = "btn_delet";
            this.btn_delet.UseVisualStyleBackColor = true;
            this.btn_delet.Click += new EventHandler(this.btn_delet_Click);
            // 
            // btn_insert
            // 
            resources.ApplyResources(this.btn_insert, "btn_insert");
            this.btn_insert.Name = "btn_insert";
            this.btn_insert.UseVisualStyleBackColor = true;
            this.btn_insert.Click += new EventHandler(this.btn_insert_Click);
            // 
            // btn_export
            // 
            resources.ApplyResources(this.btn_export, "btn_export");
            this.btn_export.Name = "btn_export";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new EventHandler(this.btn_export_Click);
            // 
            // btn_import
            // 
            resources.ApplyResources(this.btn_import, "btn_import");
            this.btn_import.Name = "btn_import";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new EventHandler(this.btn_import_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 35F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 7;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.MaxInputLength = 7;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxExColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxExColumn1, "dataGridViewTextBoxExColumn1");
            this.dataGridViewTextBoxExColumn1.MaxInputLength = 16;
            this.dataGridViewTextBoxExColumn1.Name = "dataGridViewTextBoxExColumn1";
            this.dataGridViewTextBoxExColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxExColumn1.Text = null;
            // 
            // FormConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_insert);
            this.Controls.Add(this.btn_delet);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.dgv_linker);
            this.Name = "FormConnect";
            this.Load += new EventHandler(this.FormLinker_Load);
            this.Click += new EventHandler(this.FormLinker_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
