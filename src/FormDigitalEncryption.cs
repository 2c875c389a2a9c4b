/*
 * Edits a list of named 16-bit keys in a three-column grid showing row number, name and
 * hexadecimal value. Each change is written straight into the DatDigitalEncryption list taken from
 * the DataApplication, which this form holds by reference rather than copying. The add, insert and
 * delete buttons change grid rows and list entries at the same index together, then loadData
 * rewrites every row so the numbering and hex text match the list. A separate name list backs
 * duplicate checks and default-name generation, and each edit path keeps it in step. Cell edits
 * reach the model through CellValueChanged, while a reflection helper makes sure the hex column's
 * editor gets the key filter only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CPS.Data;
using CPS;
using System.Reflection;


namespace CPS
{
    /// <summary>
    /// Row i of the grid is kept in line with datdigitalEncryption[i]; delete refuses to remove the
    /// last row, and add and insert refuse once 32 rows exist.
    /// </summary>
    public class FormDigitalEncryption : Form
    {
        private DataGridView dgv_digitalEncry;
        private Button btn_add;
        private Button btn_insert;
        private Button btn_delet;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Custom_Components.DataGridViewTextBoxExColumn dataGridViewTextBoxExColumn1;
        private Custom_Components.DataGridViewTextBoxExColumn 序号;
        private Custom_Components.DataGridViewTextBoxExColumn 加密密钥别名;
        private Custom_Components.DataGridViewTextBoxExColumn 密钥号码;
        private DatDigitalEncryption bufForDat = new DatDigitalEncryption();
        public List<DatDigitalEncryption> datdigitalEncryption = null;
        /// <summary>
        /// Names of all entries, searched by checkname; it must match the list's names, otherwise
        /// duplicates slip through or getname hands out a name already in use.
        /// </summary>
        private List<string> bufDEname = new List<string>();
        Promptlist Prompt = new Promptlist();
        String lang = null;
        /// <summary>
        /// Cleared while a rejected name is written back, so that write is not handled as a fresh
        /// edit; reset at the end of every CellValueChanged call.
        /// </summary>
        bool changeflg = true;
        private Custom_Components.DataGridViewTextBoxExControl dgvTxt = null;
        private IContainer components = null;
        
        /// <summary>
        /// Rows are added empty first and then filled by loadData; lang is read here so getname
        /// knows which name base to use.
        /// </summary>
        public FormDigitalEncryption(DataApplication data)
        {
            InitializeComponent();
            this.datdigitalEncryption = data.dataDigitalEncryption;
            for (int j = 0; j < this.datdigitalEncryption.Count; j++)
            {
                bufDEname.Add(datdigitalEncryption[j].Name);
            }

            for (int i = 0; i < this.datdigitalEncryption.Count; i++)
            {
                this.dgv_digitalEncry.Rows.Add(new DataGridViewRow());
            }
            lang = FormMain.GetLang();
            loadData();
        }

        /// <summary>
        /// Fills all three cells of each row from the list, with Word shown as uppercase hex
        /// without padding, e.g. 2748 shows "ABC". These writes raise CellValueChanged, whose
        /// handler switches on the current cell's column, so the button handlers put the current
        /// cell in column 0 first and the writes leave the model alone.
        /// </summary>
        void loadData()
        {
            for (int i = 0; i < this.datdigitalEncryption.Count; i++)
            {
                dgv_digitalEncry.Rows[i].Cells[0].Value = i + 1;
                dgv_digitalEncry.Rows[i].Cells[1].Value = datdigitalEncryption[i].Name;
                dgv_digitalEncry.Rows[i].Cells[2].Value = datdigitalEncryption[i].Word.ToString("X");
            }
        }

        /// <summary>
        /// Reloads from another DataApplication: rebuilds the name list and replaces every row,
        /// passing each row's values directly instead of going through loadData.
        /// </summary>
        public void Init_Dgv(DataApplication data)
        {
            this.datdigitalEncryption = data.dataDigitalEncryption;
            this.bufDEname = new List<string>();
            for (int j = 0; j < this.datdigitalEncryption.Count; j++)
            {
                bufDEname.Add(datdigitalEncryption[j].Name);
            }

            this.dgv_digitalEncry.Rows.Clear();

            for (int i = 0; i < this.datdigitalEncryption.Count; i++)
            {
                this.dgv_digitalEncry.Rows.Add(i + 1, this.datdigitalEncryption[i].Name, this.datdigitalEncryption[i].Word.ToString("X"));
            }
        }

        private void dgv_digitalEncry_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void FormDigitalEncryption_Load(object sender, EventArgs e)
        {

        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // The new row becomes current in column 0 before loadData runs, so the refresh does
            // not feed back into the model.
            if (dgv_digitalEncry.Rows.Count < 32)
            {
                this.dgv_digitalEncry.Rows.Add(new DataGridViewRow());
                this.dgv_digitalEncry.CurrentCell = this.dgv_digitalEncry.Rows[this.dgv_digitalEncry.Rows.Count - 1].Cells[0];
                this.datdigitalEncryption.Add(new DatDigitalEncryption());
                // The name is generated before it is added to bufDEname, so getname only sees
                // names already in use.
                datdigitalEncryption[datdigitalEncryption.Count - 1].Name = getname();
                this.loadData();
                bufDEname.Add(datdigitalEncryption[datdigitalEncryption.Count - 1].Name);
            }
            else
            {
                MessageBox.Show(Prompt.prompt[0]);
            }
        }

        private void btn_insert_Click(object sender, EventArgs e)
        {
            if (dgv_digitalEncry.CurrentCell == null)
            {
                return;
            }
            // The new entry goes in before the current row, pushing it down; grid and list are
            // inserted at the same index.
            int CurrentRowIndex = dgv_digitalEncry.CurrentCell.RowIndex;
            if (dgv_digitalEncry.Rows.Count < 32)
            {
                if (dgv_digitalEncry.CurrentCell != null)
                {
                    this.dgv_digitalEncry.CurrentCell = null;
                    this.dgv_digitalEncry.Rows.Insert(CurrentRowIndex, new DataGridViewRow());
                    this.dgv_digitalEncry.CurrentCell = this.dgv_digitalEncry.Rows[CurrentRowIndex].Cells[0];
                    this.datdigitalEncryption.Insert(CurrentRowIndex, new DatDigitalEncryption());
                }
                datdigitalEncryption[CurrentRowIndex].Name = getname();
                this.loadData();
                bufDEname.Add(datdigitalEncryption[CurrentRowIndex].Name);
            }
            else
            {
                MessageBox.Show(Prompt.prompt[0]);
            }
        }

        private void btn_delet_Click(object sender, EventArgs e)
        {
            if (dgv_digitalEncry.CurrentCell == null)
            {
                return;
            }
            int CurrentRowIndex = dgv_digitalEncry.CurrentCell.RowIndex;
            // Captured before removal so the name can be dropped from bufDEname afterwards.
            string bufstr = datdigitalEncryption[CurrentRowIndex].Name;
            if (this.dgv_digitalEncry.Rows.Count > 1)
            {
                if (dgv_digitalEncry.CurrentCell != null)
                {
                    this.dgv_digitalEncry.CurrentCell = null;
                    this.dgv_digitalEncry.Rows.RemoveAt(CurrentRowIndex);
                    // The selection stays at the same index, or moves to the new last row when the
                    // last row was removed; e.g. with 3 rows, deleting index 2 leaves 2 rows and
                    // selects index 1.
                    if (CurrentRowIndex == this.dgv_digitalEncry.Rows.Count)
                    {
                        this.dgv_digitalEncry.CurrentCell = this.dgv_digitalEncry.Rows[this.dgv_digitalEncry.Rows.Count - 1].Cells[0];
                    }
                    else
                    {
                        this.dgv_digitalEncry.CurrentCell = this.dgv_digitalEncry.Rows[CurrentRowIndex].Cells[0];
                    }
                    this.datdigitalEncryption.RemoveAt(CurrentRowIndex);
                }
                loadData();
                // List.Remove drops only the first matching name.
                bufDEname.Remove(bufstr);
            }
        }

        /// <summary>
        /// Works from the current cell rather than the event's column and row, so only cells the
        /// user is on reach the model.
        /// </summary>
        private void dgv_digitalEncry_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_digitalEncry.CurrentCell != null)
            {
                int CurrentRowIndex = dgv_digitalEncry.CurrentCell.RowIndex;
                int ColumnIndex = dgv_digitalEncry.CurrentCell.ColumnIndex;
                switch (ColumnIndex)
                {
                    case 1:
                        // A name already used by another entry is refused: a message is shown and
                        // the stored name restored. Typing the entry's own current name matches
                        // neither branch and changes nothing.
                        if (checkname(Convert.ToString(dgv_digitalEncry.CurrentCell.Value)) && changeflg && Convert.ToString(dgv_digitalEncry.CurrentCell.Value) != datdigitalEncryption[CurrentRowIndex].Name)
                        {
                            changeflg = false;
                            MessageBox.Show(Prompt.prompt[1]);
                            dgv_digitalEncry.CurrentCell.Value = datdigitalEncryption[CurrentRowIndex].Name;
                        }
                        else if (!(checkname(Convert.ToString(dgv_digitalEncry.CurrentCell.Value))) && changeflg)
                        {
                            // After an accepted rename, bufDEname is rebuilt from the list so the
                            // old name becomes free again.
                            datdigitalEncryption[CurrentRowIndex].Name = Convert.ToString(dgv_digitalEncry.CurrentCell.Value);
                            bufDEname = new List<string>();
                            for (int j = 0; j < this.datdigitalEncryption.Count; j++)
                            {
                                this.bufDEname.Add(this.datdigitalEncryption[j].Name);
                            }
                        }
                        break;
                    case 2:
                        try
                        {
                            // Parses the text as base 16 into a ushort, e.g. "1F" gives 31; on any
                            // failure the cell text is restored from the stored Word.
                            datdigitalEncryption[CurrentRowIndex].Word = Convert.ToUInt16(dgv_digitalEncry.CurrentCell.Value.ToString(), 16);
                        }
                        catch (Exception)
                        {
                            dgv_digitalEncry.CurrentCell.Value = datdigitalEncryption[CurrentRowIndex].Word.ToString("X");
                        }
                        break;
                }
            }
            changeflg = true;
        }

        private void dgv_digitalEncry_Click(object sender, EventArgs e)
        {
            // Starts editing on a single click instead of needing a second click or keystroke.
            dgv_digitalEncry.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv_digitalEncry.BeginEdit(false);
        }

        private void dgv_digitalEncry_MouseLeave(object sender, EventArgs e)
        {
            if (!dgv_digitalEncry.ClientRectangle.Contains(dgv_digitalEncry.PointToClient(Control.MousePosition)))//编辑框出现在指针下时不算离开
                dgv_digitalEncry.EndEdit();
        }
        private void dgv_digitalEncry_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // The key filter is attached only to the editor shown for column 2 and removed for
            // other columns, because the grid can reuse one editing control across columns.
            int columnIndex = dgv_digitalEncry.CurrentCell.ColumnIndex;
            switch (columnIndex)
            {
                case 2:
                    dgvTxt = (Custom_Components.DataGridViewTextBoxExControl)e.Control;
                    dgvTxt.SelectAll();
                    // A null result means the control has no KeyPress handler yet, so the filter
                    // is subscribed at most once per control.
                    if (GetBindingMethod(e.Control, "KeyPress") == null)
                    {
                        dgvTxt.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
                    }
                    break;
                default:
                    if (GetBindingMethod(e.Control, "KeyPress") != null) e.Control.KeyPress -= new KeyPressEventHandler(Cells_KeyPress);
                    break;
            }
        }
        /// <summary>
        /// Reads the control's non-public Events list by reflection, looks up the entry keyed by
        /// Control's static field "Event"+eventName, and returns the method name of the last
        /// handler in its invocation list, or null when the property, key field or handler is
        /// absent.
        /// </summary>
        static string GetBindingMethod(Control control, string eventName)
        {
            // 取出control基类的事件列表的非公有属性"Events" 
            // 它是一个EventHandlerList，包含挂接在此control上的所有事件的处理函数。 
            PropertyInfo evenP = control.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            if (evenP == null)
            {
                return null;
            }
            EventHandlerList evenHL = (EventHandlerList)evenP.GetValue(control, null);
            // 取出特定事件处理函数链表头的非公有属性"Event"+"KeyPress"。 
            // 即“EventKeyPress”。 
            FieldInfo eventF = typeof(Control).GetField("Event" + eventName, BindingFlags.NonPublic | BindingFlags.Static);
            if (eventF == null)
            {
                return null;
            }
            Delegate d = evenHL[eventF.GetValue(control)];
            if (d == null)
            {
                return null;
            }
            else
            {
                Delegate[] ds = d.GetInvocationList();
                return ds[ds.Length - 1].Method.Name;
            }
        }
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, a-f, A-F and backspace (code 8); setting Handled discards any other
            // key before it reaches the text.
            if (Char.IsNumber(e.KeyChar) || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Tries "&lt;base&gt; 01", "&lt;base&gt; 02" and so on up to the count of names and
        /// returns the first unused one; e.g. with "Encrypt Seed 01" and "Encrypt Seed 03" it
        /// returns "Encrypt Seed 02". If 01 to n are all taken, the n names are exactly those, so
        /// n+1 is free; with no names it returns "&lt;base&gt; 01".
        /// </summary>
        string getname()
        {
            string name = "";
            string nameBase = "数字密钥";
            if (lang == "English")
            {
                nameBase = "Encrypt Seed";
            }
            else
            {
                nameBase = "数字密钥";
            }
            for (int i = 0; i < bufDEname.Count; i++)
            {
                if (!checkname(nameBase + " " + (i + 1).ToString("D2")))
                {
                    name = nameBase + " " + (i + 1).ToString("D2");
                    return name;
                }
            }
            name = nameBase + " " + (bufDEname.Count + 1).ToString("D2");
            return name;
        }

        /// <summary>
        /// Exact, case-sensitive match against the cached names.
        /// </summary>
        bool checkname(string name)
        {
            if (bufDEname.Contains(name))//如果有重复的名字则返回true
            {
                return true;
            }
            else
                return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the three columns added to the grid fixes the indices 0, 1 and 2 used by
        /// the handlers; the name column takes at most 16 characters and the hex column 4, and four
        /// hex digits always fit in a ushort.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDigitalEncryption));
            this.dgv_digitalEncry = new DataGridView();
            this.序号 = new Custom_Components.DataGridViewTextBoxExColumn();
            this.加密密钥别名 = new Custom_Components.DataGridViewTextBoxExColumn();
            this.密钥号码 = new Custom_Components.DataGridViewTextBoxExColumn();
            this.btn_add = new Button();
            this.btn_insert = new Button();
            this.btn_delet = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxExColumn1 = new Custom_Components.DataGridViewTextBoxExColumn();
            ((ISupportInitialize)(this.dgv_digitalEncry)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_digitalEncry
            // 
            this.dgv_digitalEncry.AllowUserToAddRows = false;
            this.dgv_digitalEncry.AllowUserToResizeRows = false;
            this.dgv_digitalEncry.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_digitalEncry.BackgroundColor = SystemColors.ControlDark;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv_digitalEncry.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_digitalEncry.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_digitalEncry.Columns.AddRange(new DataGridViewColumn[] {
                this.序号,
                this.加密密钥别名,
                this.密钥号码});
            this.dgv_digitalEncry.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgv_digitalEncry.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgv_digitalEncry, "dgv_digitalEncry");
            this.dgv_digitalEncry.Name = "dgv_digitalEncry";
            this.dgv_digitalEncry.RowHeadersVisible = false;
            this.dgv_digitalEncry.RowTemplate.Height = 23;
            this.dgv_digitalEncry.CellContentClick += new DataGridViewCellEventHandler(this.dgv_digitalEncry_CellContentClick);
            this.dgv_digitalEncry.CellValueChanged += new DataGridViewCellEventHandler(this.dgv_digitalEncry_CellValueChanged);
            this.dgv_digitalEncry.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgv_digitalEncry_EditingControlShowing);
            this.dgv_digitalEncry.Click += new EventHandler(this.dgv_digitalEncry_Click);
            this.dgv_digitalEncry.MouseLeave += new EventHandler(this.dgv_digitalEncry_MouseLeave);
            // 
            // 序号
            // 
            this.序号.FillWeight = 30F;
            resources.ApplyResources(this.序号, "序号");
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.Resizable = DataGridViewTriState.True;
            this.序号.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.序号.Text = null;
            // 
            // 加密密钥别名
            // 
            resources.ApplyResources(this.加密密钥别名, "加密密钥别名");
            this.加密密钥别名.MaxInputLength = 16;
            this.加密密钥别名.Name = "加密密钥别名";
            this.加密密钥别名.Resizable = DataGridViewTriState.True;
            this.加密密钥别名.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.加密密钥别名.Text = null;
            // 
            // 密钥号码
            // 
            resources.ApplyResources(this.密钥号码, "密钥号码");
            this.密钥号码.MaxInputLength = 4;
            this.密钥号码.Name = "密钥号码";
            this.密钥号码.Resizable = DataGridViewTriState.True;
            this.密钥号码.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.密钥号码.Text = null;
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            // 
            // btn_insert
            // 
            resources.ApplyResources(this.btn_insert, "btn_insert");
            this.btn_insert.Name = "btn_insert";
            this.btn_insert.UseVisualStyleBackColor = true;
            this.btn_insert.Click += new EventHandler(this.btn_insert_Click);
            // 
            // btn_delet
            // 
            resources.ApplyResources(this.btn_delet, "btn_delet");
            this.btn_delet.Name = "btn_delet";
            this.btn_delet.UseVisualStyleBackColor = true;
            this.btn_delet.Click += new EventHandler(this.btn_delet_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 30F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 16;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.MaxInputLength = 4;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxExColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxExColumn1, "dataGridViewTextBoxExColumn1");
            this.dataGridViewTextBoxExColumn1.MaxInputLength = 4;
            this.dataGridViewTextBoxExColumn1.Name = "dataGridViewTextBoxExColumn1";
            this.dataGridViewTextBoxExColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxExColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxExColumn1.Text = null;
            // 
            // FormDigitalEncryption
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btn_delet);
            this.Controls.Add(this.btn_insert);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.dgv_digitalEncry);
            this.Name = "FormDigitalEncryption";
            this.Load += new EventHandler(this.FormDigitalEncryption_Load);
            ((ISupportInitialize)(this.dgv_digitalEncry)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
