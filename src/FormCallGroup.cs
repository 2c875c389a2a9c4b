/*
 * Edits one call group's member list against a pool of contacts, using two grids with fixed
 * padding rows: the left grid lists contacts that can still be added and the right grid lists
 * current members with 1-based positions. loadForm builds the lists. The add, remove, up and down
 * handlers then change usable_linker and dataCallGroup.contactInCG in place, and after each change
 * dgvRows_Process grows the grids and loadData rewrites every row from the lists. After each
 * refresh, row i of a grid shows element i of its list, so the handlers use a grid RowIndex
 * directly as a list index. Empty padding rows hold null and are kept unselected, and Enter and
 * Leave switch the selection colours between a focused look and an unfocused look.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CPS
{
    public partial class FormCallGroup : Form
    {       
        /// <summary>
        /// The group being edited; its contactInCG list and CallGroupName are changed in place by
        /// this form.
        /// </summary>
        public Data.DataCallGroup dataCallGroup = null;
        /// <summary>
        /// The contact list passed in by the caller; loadForm copies it, so the form's own changes
        /// never touch this list.
        /// </summary>
        public List<Data.DataContacter> datalinker = null; //main请求接口
        /// <summary>
        /// Contacts that may still be added, in the same order as the rows of dgv_available; an
        /// entry is never in this list and in the group at the same time.
        /// </summary>
        List<Data.DataContacter> usable_linker = new List<Data.DataContacter>();
        /// <summary>
        /// Copy of every contact given to loadForm, ineligible ones included.
        /// </summary>
        List<Data.DataContacter> Alllinker = new List<Data.DataContacter>();

        #region 从现有窗体派生时会出现如下问题
        /// <summary>
        /// Order matters: the 16 padding rows must exist before loadForm runs, because loadData
        /// only writes into rows that already exist.
        /// </summary>
        public FormCallGroup(Data.DataCallGroup data, List<Data.DataContacter> data1)
        {
            InitializeComponent();
            dataCallGroup = data;
            datalinker = data1;

            // FormCallGroup 必须创建这两个dgv的初始行
            initialization_form();
            loadForm(data, data1);
            bingDingTheControls();
        }

        // 当track和edit的时候会创建新的dacall对象，那么batChange就需要用update进行绑定，否则绑定的是原先对象的地址
        Data.DataCallGroup bufForDat = new Data.DataCallGroup();
        
        /// <summary>
        /// Attached to dgv_available in addition to the designer-wired handler; any row whose first
        /// cell is empty is deselected whenever its state changes.
        /// </summary>
        void handleRowState(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        }

        /// <summary>
        /// 初始化窗体，生成dgv的初始行，绑定事件处理
        /// </summary>
        void initialization_form()
        {
            // Only an empty grid gets the 16 initial rows, so calling this again does not add more
            // rows.
            if (dgv_available.Rows.Count == 0)
            {
                for (int i = 0; i < 16; i++)
                {
                    dgv_available.Rows.Add(new DataGridViewRow());
                }
            }
            if (dgv_member.Rows.Count == 0)
            {
                for (int i = 0; i < 16; i++)
                {
                    dgv_member.Rows.Add(new DataGridViewRow());
                }
            }
            // RowStateChanged的影响具有短暂停顿性
            dgv_available.RowStateChanged += new DataGridViewRowStateChangedEventHandler(handleRowState);            
        }

        // 额外生成几行遍历显示，保证dgv显示正常
        void dgvRows_Process()
        {
            // Row counts are captured before adding, so each loop adds exactly the shortfall; rows
            // are never removed, and surplus rows stay as null padding.
            int available_rows = dgv_available.Rows.Count;
            int member_rows = dgv_member.Rows.Count;
            // The check compares against Alllinker, but the loop adds usable_linker.Count minus
            // the current rows. Example: with 16 rows, 20 contacts in Alllinker and 18 usable
            // contacts, 2 rows are added.
            if (dgv_available.Rows.Count < Alllinker.Count)
            {
                for (int i = 0; i < usable_linker.Count - available_rows; i++)
                {
                    dgv_available.Rows.Add(new DataGridViewRow());
                }
            }
            if (dgv_member.Rows.Count < dataCallGroup.contactInCG.Count)
            {
                for (int i = 0; i < dataCallGroup.contactInCG.Count - member_rows; i++)
                {
                    dgv_member.Rows.Add(new DataGridViewRow());
                }
            }            
        }
        #endregion

        private void bingDingTheControls()
        {
            // With OnPropertyChanged, edits in the text box reach bufForDat.CallGroupName while
            // the user types, not only when the box loses focus.
            tb_callGroupname.DataBindings.Add("Text", bufForDat, "CallGroupName", false, DataSourceUpdateMode.OnPropertyChanged); // onpropertychanged对于单行控件最合适
            
        }

        /// <summary>
        /// The label takes focus so that the name box does not start focused, and both grids start
        /// with the unfocused grey selection look.
        /// </summary>
        public void FormCallGroup_Load(object sender, EventArgs e)
        {
            // 窗体载入时让焦点自动离开文本框tb_callGroupName
            this.ActiveControl = lb_ClearFocus;

            // 使用别的控件定位RowStateChanged改变后dgv_current的颜色可能会有一瞬间的高对比度 foreColor还会闪白字
            dgv_available.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_available.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv_member.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_member.DefaultCellStyle.SelectionForeColor = Color.Black;
        }


        // -----------------------------------------------------------------------

        /// <summary>
        /// 将dataCallGroup里的值用usable_linker显示
        /// 未执行窗体新建时的初始化
        /// </summary>
        /// <returns>void</returns>
        public void loadData()
        {            
            // 加载数据；由于所有的值都不需要调整，所以无需引用dataCallGroup
            // 但是不像新建的时候，dgv的行数会动态增加，所以要先进行无数据填补
            if (usable_linker != null)
            {
                // Every row is written, and rows beyond the list are set to null, so stale names
                // left by a removal or a reorder are cleared.
                for (int i = 0; i < dgv_available.Rows.Count; i++)
                {
                    if (i < usable_linker.Count)
                    {
                        dgv_available.Rows[i].Cells[0].Value = usable_linker[i].Linker_name;
                    }
                    else
                    {
                        dgv_available.Rows[i].Cells[0].Value = null;
                    }
                }
            }
            if (dataCallGroup != null)
            {
                for (int i = 0; i < dgv_member.Rows.Count; i++)
                {
                    if (i < dataCallGroup.contactInCG.Count)
                    {
                        // Column 0 holds the 1-based position, so the first member shows 1;
                        // padding rows keep null here, and that null is what the selection
                        // handlers test for.
                        dgv_member.Rows[i].Cells[0].Value = i + 1;
                        dgv_member.Rows[i].Cells[1].Value = dataCallGroup.contactInCG[i].Linker_name;
                    }
                    else
                    {
                        dgv_member.Rows[i].Cells[0].Value = null;
                        dgv_member.Rows[i].Cells[1].Value = null;
                    }
                }
            }
            // Reads dataCallGroup outside the null check above, so a group must already be set
            // before this runs.
            bufForDat.CallGroupName = dataCallGroup.CallGroupName;
        }        

        private void dgv_available_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// The selected contact moves from the available list to the end of the group. Then both
        /// grids are refilled and the selection and button states are recomputed.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            // A group holds at most 8 members; clicks on empty rows or on an exhausted list are
            // ignored.
            if (dataCallGroup.contactInCG.Count < 8 && dgv_available.CurrentCell != null && dgv_available.CurrentCell.Value!=null && usable_linker.Count>0)
            {
                // CurrentCell变空后会导致dgv暗电 请记录此位置
                int currentNum = dgv_available.CurrentCell.RowIndex;
                // 添加联系人
                dataCallGroup.contactInCG.Add(new Data.DataContacter());
                // The empty contact added on the line above is replaced at once, so the net effect
                // is that the selected contact is appended.
                dataCallGroup.contactInCG[dataCallGroup.contactInCG.Count - 1] = usable_linker[dgv_available.CurrentCell.RowIndex];
                // 移除可用联系人
                usable_linker.RemoveAt(dgv_available.CurrentCell.RowIndex);                
                // 加载一下，以防空行出现
                dgvRows_Process();
                // After the refill, the rows below the removed contact have shifted up one, so the
                // same row index now shows the next contact.
                loadData();
                // 让对应的行高亮  直接改变Currentcell的Rowindex无法触发选中按钮更新
                // 直接赋值按钮更新但白底看不出来
                // 移除后ive的currentcell应该是原位置的下个可用
                if (dgv_available.CurrentCell.Value == null && usable_linker.Count != 0)
                {
                    // The removed contact was the last one, so the selection moves up to the new
                    // last row. Example: available contacts A, B and C with C on row 2 selected;
                    // after adding C, row 2 is null and the selection moves to B on row 1.
                    dgv_available.CurrentCell = dgv_available.Rows[currentNum - 1].Cells[0];
                }
                else if (usable_linker.Count == 0)
                {
                    dgv_available.ClearSelection();
                }
                else
                {
                    dgv_available.CurrentCell.Selected = true;
                }
                // 添加好后 新增的浮动框
                dgv_member.CurrentCell = dgv_member.Rows[dataCallGroup.contactInCG.Count - 1].Cells[0];
                // The new member is always at index Count-1, so the checks below always leave Down
                // disabled after an add.
                dgv_member.CurrentCell.Selected = true;

                // remove按钮的使能
                btn_remove.Enabled = true;
                
                // 完成可见行的判断
                if (usable_linker.Count == 0)
                {
                    btn_add.Enabled = false;
                }
                // up down的使能 变量好麻烦
                if (dgv_member.CurrentCell.RowIndex > 0) btn_up.Enabled = true;
                else btn_up.Enabled = false;
                if (dgv_member.CurrentCell.RowIndex < dataCallGroup.contactInCG.Count - 1) btn_down.Enabled = true;
                else btn_down.Enabled = false;
                // Moving focus fires dgv_member_Enter, which gives the member grid the highlighted
                // selection colours.
                this.ActiveControl = dgv_member;
            }
        }

        /// <summary>
        /// The selected member goes back to the available list, that list is re-sorted, and the
        /// selection follows the contact to its new row on the left.
        /// </summary>
        private void btn_remove_Click(object sender, EventArgs e)
        {
            if (dgv_member.CurrentCell != null && dgv_member.CurrentCell.Value != null && dataCallGroup.contactInCG.Count>0)
            {
                int currentNum = dgv_member.CurrentCell.RowIndex;
                // The contact is kept so its row can be found again after the available list is
                // sorted.
                Data.DataContacter moved = dataCallGroup.contactInCG[currentNum];
                // 添加可用联系人
                usable_linker.Add(dataCallGroup.contactInCG[dgv_member.CurrentCell.RowIndex]);
                // 移除联系人
                dataCallGroup.contactInCG.RemoveAt(dgv_member.CurrentCell.RowIndex);

                // 对可用联系人pop排序
                usable_linker.Sort();                
                // usable_linker.Sort uses DataContacter's default comparison, so the order of the
                // left grid depends on that type.
                dgvRows_Process();
                loadData();
                // 为了让对应的行高亮  直接改变Currentcell的Rowindex无法触发选中按钮更新
                // 直接赋值按钮更新但白底看不出来
                if (dgv_member.CurrentCell.Value == null && dataCallGroup.contactInCG.Count != 0)
                {
                    // As in the add handler, when the last member was removed the selection moves
                    // up to the member that is now last.
                    dgv_member.CurrentCell = dgv_member.Rows[currentNum - 1].Cells[0];
                }
                else if (dataCallGroup.contactInCG.Count == 0)
                {
                    dgv_member.ClearSelection();
                }
                else
                {
                    dgv_member.CurrentCell.Selected = true;
                }
                // 默认选中新增的浮动框
                dgv_available.CurrentCell = dgv_available.Rows[usable_linker.IndexOf(moved)].Cells[0];
                dgv_available.CurrentCell.Selected = true;
                // add按钮的使能
                btn_add.Enabled = true;
                // 完成可见行的判断
                if (dataCallGroup.contactInCG.Count == 0)
                {
                    btn_remove.Enabled = false;
                    
                }
                // up down的使能 变量好麻烦
                if (dgv_member.CurrentCell.RowIndex > 0) btn_up.Enabled = true;
                else btn_up.Enabled = false;
                if (dgv_member.CurrentCell.RowIndex < dataCallGroup.contactInCG.Count - 1) btn_down.Enabled = true;
                else btn_down.Enabled = false;

                // Focus goes to the available grid so that its selection uses the highlighted
                // colours.
                this.ActiveControl = dgv_available;
            }
        }

        /// <summary>
        /// A click on a padding row leaves nothing highlighted, so an empty row never looks
        /// selectable.
        /// </summary>
        private void dgv_available_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(dgv_available.CurrentCell.Value==null)
            {
                dgv_available.CurrentCell.Selected = false;
            }
        }


        private void FormCallGroup_Activated(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// When focus enters the form, a current cell resting on an empty row is not shown as
        /// selected.
        /// </summary>
        private void FormCallGroup_Enter(object sender, EventArgs e)
        {
            if(dgv_available.CurrentCell.Value==null)
            {
                dgv_available.ClearSelection();
            }
            if (dgv_member.CurrentCell.Value == null)
            {
                dgv_member.ClearSelection();
            }
        }


        /// <summary>
        /// 确认函数cgList和cdList的正确性
        /// </summary>
        /// <returns> list改动正常或者不会告知dev改动有异常 </returns>
        public void loadForm(Data.DataCallGroup data, List<Data.DataContacter> datalinker)
        {
            // 引用造成频繁调用main重载
            dataCallGroup = data;
            // The caller's list is copied so that the filtering below does not change it.
            Alllinker = new List<Data.DataContacter>(datalinker);
            // cgdata里的值都是可以选择的表 并移除掉可用联系人里的pc group呼叫联系人
            List<Data.DataContacter> invalid_linkers = new List<Data.DataContacter>();
            usable_linker = new List<Data.DataContacter>(Alllinker);
            foreach (Data.DataContacter x in usable_linker)
            {
                // Contacts with call type 0 or All_Call can never be group members, so they are
                // left out of the usable list.
                if (x.Call_type == 0x00 || x.Call_type == (int)Data.CallType.All_Call) invalid_linkers.Add(x);
            }
            for (int i = 0; i < invalid_linkers.Count; i++)
            {
                usable_linker.Remove(invalid_linkers[i]);
            }
            // 由于修改了可用list，那么原先联系人里有而可用表里没的需要剔除
            invalid_linkers.Clear();
            // Members that are no longer usable are dropped from the group. Contains and Remove
            // use DataContacter's Equals, which is reference identity unless that type overrides
            // it.
            for (int i = 0; i < dataCallGroup.contactInCG.Count; i++)
            {
                if (!usable_linker.Contains(dataCallGroup.contactInCG[i])) invalid_linkers.Add(dataCallGroup.contactInCG[i]);
            }
            for (int i = 0; i < invalid_linkers.Count; i++)
            {
                dataCallGroup.contactInCG.Remove(invalid_linkers[i]);
            }
            // 假如联系人里的有哪个联系人仍然存在，那么将可用表剔除对应的联系人
            invalid_linkers.Clear();
            // Current members are then removed from the usable list, so no contact appears in both
            // grids.
            for (int i = 0; i < dataCallGroup.contactInCG.Count; i++)
            {
                if (usable_linker.Contains(dataCallGroup.contactInCG[i])) invalid_linkers.Add(dataCallGroup.contactInCG[i]);
            }
            for (int i = 0; i < invalid_linkers.Count; i++)
            {
                usable_linker.Remove(invalid_linkers[i]);
            }
            // Setting Text raises TextChanged, which writes the same name back into dataCallGroup.
            tb_callGroupname.Text = dataCallGroup.CallGroupName;

            dgvRows_Process();
            loadData();
            // 对可用联系人为空的特殊处理
            if (usable_linker.Count == 0 ||usable_linker == null)
            {
                dgv_available.ClearSelection();
                btn_add.Enabled = false;
            }
            else
            {
                dgv_available.CurrentCell = dgv_available.Rows[0].Cells[0];
                dgv_available.CurrentCell.Selected = true;
                btn_add.Enabled = true;
            }
            if (dataCallGroup.contactInCG.Count == 0 || dataCallGroup.contactInCG == null)
            {
                dgv_member.ClearSelection();
                btn_remove.Enabled = false;
            }
            else
            {
                dgv_member.CurrentCell = dgv_member.Rows[0].Cells[0];
                dgv_member.CurrentCell.Selected = true;
                btn_remove.Enabled = true;
            }

            //问题是由于双侧的空行处理不一致造成的 down up三种状态
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.RowIndex <= 0)
            {
                btn_up.Enabled = false;
            }
            else
            {
                btn_up.Enabled = true;
            }
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.RowIndex >= dataCallGroup.contactInCG.Count - 1)
            {
                btn_down.Enabled = false;
            }
            else
            {
                btn_down.Enabled = true;
            }
        }

        private void FormCallGroup_MouseLeave(object sender, EventArgs e)
        {
        }

        private void dgv_member_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Swaps the current member with the one above it and moves the current cell up with it.
        /// Example: for A, B, C with row 2 current, the list becomes A, C, B and row 1 becomes
        /// current.
        /// </summary>
        private void btn_up_Click(object sender, EventArgs e)
        {
            // 最方便的一集体 暂存是因为c#会把索引和值一起交换
            int currentNum = dgv_member.CurrentCell.RowIndex;
            Data.DataContacter contacttemp = new Data.DataContacter();
            if (dgv_member.CurrentCell != null)
            {
                if (currentNum > 0 && currentNum < dataCallGroup.contactInCG.Count)
                {
                    // The temporary variable holds the moving contact while the two list slots are
                    // overwritten.
                    contacttemp = dataCallGroup.contactInCG[currentNum];
                    dataCallGroup.contactInCG[currentNum] = dataCallGroup.contactInCG[currentNum - 1];
                    dataCallGroup.contactInCG[currentNum - 1] = contacttemp;
                    // 由于一次性传入的不是引用而是地址，只能在外部改变currentcell的地址
                    dgv_member.CurrentCell = dgv_member.Rows[currentNum - 1].Cells[1];
                }
                if (dgv_member.CurrentCell.RowIndex > 0) btn_up.Enabled = true;
                else btn_up.Enabled = false;
                if (dgv_member.CurrentCell.RowIndex < dataCallGroup.contactInCG.Count - 1) btn_down.Enabled = true;
                else btn_down.Enabled = false;
            }
            // The grid is refreshed only after the list swap, so until this runs the grid still
            // shows the old order.
            loadData();
            this.ActiveControl = dgv_member;
        }
        /// <summary>
        /// The mirror of the Up handler. Example: for A, B, C with row 0 current, the list becomes
        /// B, A, C and row 1 becomes current, which enables both buttons.
        /// </summary>
        private void btn_down_Click(object sender, EventArgs e)
        {
            // 最方便的一集体 暂存是因为c#会把索引和值一起交换
            int currentNum = dgv_member.CurrentCell.RowIndex;
            Data.DataContacter contacttemp = new Data.DataContacter();
            if (dataCallGroup != null && dataCallGroup.contactInCG.Count != 0)
            {
                // Only members above the last one can move down; on the last member the list is
                // left unchanged, and only the buttons are recomputed.
                if (currentNum < dataCallGroup.contactInCG.Count - 1)
                {
                    contacttemp = dataCallGroup.contactInCG[currentNum];
                    dataCallGroup.contactInCG[currentNum] = dataCallGroup.contactInCG[currentNum + 1];
                    dataCallGroup.contactInCG[currentNum + 1] = contacttemp;
                    // 由于一次性传入的不是引用而是地址，只能在外部改变currentcell的地址
                    dgv_member.CurrentCell = dgv_member.Rows[currentNum + 1].Cells[1];
                }
                if (dgv_member.CurrentCell.RowIndex > 0) btn_up.Enabled = true;
                else btn_up.Enabled = false;
                if (dgv_member.CurrentCell.RowIndex < dataCallGroup.contactInCG.Count - 1) btn_down.Enabled = true;
                else btn_down.Enabled = false;
            }
            loadData();
            this.ActiveControl = dgv_member;
        }
        private void tb_callGroupname_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the text writes straight into the group being edited, separately from
            // the bufForDat binding.
            dataCallGroup.CallGroupName = tb_callGroupname.Text;
        }
        
        private void tb_callGroupname_Leave(object sender, EventArgs e)
        {
            // When the name differs from the parent control's text and FormMain.frm.changetext
            // returns false, the box reverts to the parent's text.
            if (tb_callGroupname.Text != Parent.Text && !FormMain.frm.changetext(tb_callGroupname.Text))
                tb_callGroupname.Text = Parent.Text;
        }

        private void tb_callGroupname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The length is measured in GB2312 bytes, which matches the 16-byte MaxByteLength set
            // on this box.
            Encoding chCode = Encoding.GetEncoding("gb2312");  // 外部定义，所以只能保留其字母
            Byte[] bytes = chCode.GetBytes(tb_callGroupname.Text);

            // Once the current text takes 16 bytes or more, every key except backspace is
            // swallowed; the length is checked before the key is applied.
            if (bytes.Length >= 16 && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void dgv_available_Enter(object sender, EventArgs e)
        {
            // The grid with focus shows the system highlight colours, so the user can see which
            // grid Add or Remove acts on.
            dgv_available.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dgv_available.DefaultCellStyle.SelectionForeColor = Color.White;
        }

        private void dgv_available_Leave(object sender, EventArgs e)
        {
            // An unfocused grid keeps its selection but shows it in grey, the same look that the
            // Load handler sets.
            dgv_available.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_available.DefaultCellStyle.SelectionForeColor = Color.Black;
        }

        private void dgv_member_Enter(object sender, EventArgs e)
        {
            dgv_member.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dgv_member.DefaultCellStyle.SelectionForeColor = Color.White;
        }

        private void dgv_member_Leave(object sender, EventArgs e)
        {
            dgv_member.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_member.DefaultCellStyle.SelectionForeColor = Color.Black;
        }

        private void dgv_member_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a padding row shows no selection; a click on a member updates Up and Down
            // for that row.
            if (dgv_member.CurrentCell.Value == null)
            {
                dgv_member.ClearSelection();
            }
            // 由于双侧的空行处理不一致造成的 down up三种状态
            else
            {
                if (dgv_member.CurrentCell.RowIndex > 0) btn_up.Enabled = true;
                else btn_up.Enabled = false;
                if (dgv_member.CurrentCell.RowIndex < dataCallGroup.contactInCG.Count - 1) btn_down.Enabled = true;
                else btn_down.Enabled = false;
            }
        }

        /// <summary>
        /// Both current cells go to the top row; row 0 of a grid is empty only when its list is
        /// empty.
        /// </summary>
        public void dgvCurrentRowTo0()
        {
            dgv_available.CurrentCell = dgv_available.Rows[0].Cells[0];
            dgv_member.CurrentCell = dgv_member.Rows[0].Cells[0];
        }

        private void dgv_member_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // sharpdev拖拽会影响Selected删除无内容的行
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        }

        private void dgv_available_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        } 

    }
}
