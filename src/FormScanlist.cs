/*
 * Edits one scan list: which channels it holds, their order, and its mode, timing and
 * priority-channel settings. The constructor fills two grids: dgv_available shows channels not yet
 * in the list (usable_channel) and dgv_member shows the list's members
 * (datascanlist.ChannelInScan). It then binds the combo boxes and name box to bufForDat, a copy of
 * the settings. The add, remove, up and down buttons change the two lists, then call loadData to
 * clamp and copy the settings, and a grid-fill method to redraw both grids from the lists. The
 * combo and text handlers write each choice straight back to the public static datascanlist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CPS.Data;
using System.Globalization;

namespace CPS
{
    public partial class FormScanlist : Form
    {
        /// <summary>
        /// 缓存datascanlist的信息；
        /// </summary>
        public static DataScanlist datascanlist = null;
        /// <summary>
        /// A fixed "en" culture is used both to format settings as "0.0" strings when matching
        /// combo items and to parse the chosen item back to a double. The decimal separator is
        /// therefore a period whatever the system culture; for example 2.5 becomes "2.5" and 3
        /// becomes "3.0".
        /// </summary>
        IFormatProvider provider = CultureInfo.CreateSpecificCulture("en");
        /// <summary>
        /// 程序数据；
        /// </summary>
        DataApplication data = null;
        /// <summary>
        /// bufname缓存扫描表的名字，以便用于更改树节点的名字
        /// </summary>
        string bufname = "";
        /// <summary>
        /// bufForDat缓存datascanlist的数据，以便用于绑定；
        /// </summary>
        DataScanlist bufForDat = new DataScanlist();
        /// <summary>
        /// Copy of every channel passed to loadForm. It is used to drop scan members that no longer
        /// exist, to size the available grid, and as the upper bound for Prior_Channel.
        /// </summary>
        List<DataChannelInfo> all_channel = null;
        /// <summary>
        /// Channels not in the scan list, shown in dgv_available one per row in list order. btn_add
        /// takes channels out of it and btn_remove puts them back.
        /// </summary>
        List<DataChannelInfo> usable_channel = null;
        bool available_rowNullChange_flg;
        bool member_rowNullChange_flg;

        int available_actual_rowindex = 0;
        int member_actual_rowindex = 0;
        /// <summary>
        /// 默认的构造函数；
        /// </summary>
        /// <param name="data1">程序数据；</param>
        /// <param name="data2">扫描表数据；</param>
        /// <param name="channellist">所有信道；</param>
        public FormScanlist(DataApplication data1,DataScanlist data2,List<DataChannelInfo> channellist)
        {
            // Order matters here. The controls must exist before rows are added, and data must be
            // set before loadCbbItems reads data.listChannel. loadForm clamps the settings and
            // copies them into bufForDat before bingDingTheControls binds to that object, so the
            // controls start with the stored values.
            InitializeComponent();
            data = data1;
            datascanlist = data2;
            initialization_form();
            loadCbbItems();
            loadForm(data2, channellist);
            bingDingTheControls();


            // Only direct children of the form are scanned. All five combo boxes sit directly on
            // the form, so each one gets the Validated handler.
            foreach (Control frm_cob in this.Controls)
            {
                if (frm_cob is ComboBox)
                {
                    frm_cob.Validated  += new EventHandler(Text_equal_selectindex);
                }            
            }


        }

        /// <summary>
        /// When a combo box validates, this re-selects the item whose text equals the box's Text. A
        /// value that arrived through a Text binding then also moves SelectedIndex, which fires the
        /// matching SelectedIndexChanged handler when the index changes. Text that is not in the
        /// item list leaves the selection as it was.
        /// </summary>
        void Text_equal_selectindex(object sender,EventArgs e)
        {
            ComboBox textform = (ComboBox)sender;
            if (textform.Items.Contains(textform.Text))
                textform.SelectedIndex = textform.Items.IndexOf(textform.Text);
        }


        /// <summary>
        /// Pads both grids with 16 blank rows, whose cells are null; the handlers treat null cells
        /// as empty slots. The member grid never gains more rows, which matches the 16-member limit
        /// in btn_add.
        /// </summary>
        void initialization_form()
        { 
            if(this.dgv_member.Rows.Count == 0)
            {
                for (int i = 0; i < 16; i++)
                {
                    dgv_available.Rows.Add(new DataGridViewRow());
                }
            }
            if (this.dgv_member.Rows.Count == 0)
            {
                for (int i = 0; i < 16; i++)
                {
                    dgv_member.Rows.Add(new DataGridViewRow());
                }
            }
        }
        /// <summary>
        /// 绑定data2的值
        /// </summary>
        public void loadData2()
        {

            // Prior_Channel is used directly as the item index. Index 0 is the Off entry added by
            // loadCbbItems, and index k selects the k-th channel of data.listChannel.
            cbb_PriorChannel.SelectedIndex = datascanlist.Prior_Channel;
            cbb_Scan_mode.SelectedIndex = datascanlist.Scan_mode;
            // The numeric settings are matched by their formatted text. A value with no matching
            // item makes IndexOf return -1, which leaves the combo box with no selection.
            cbb_flyback.SelectedIndex = cbb_flyback.Items.IndexOf(datascanlist.Flyback.ToString("0.0", provider));;
            cbb_Scan_recovery.SelectedIndex = cbb_Scan_recovery.Items.IndexOf(datascanlist.Recovery.ToString("0.0", provider));
            cbb_stop.SelectedIndex = cbb_stop.Items.IndexOf(datascanlist.Stop.ToString("0.0", provider)); ;
            tb_scanname.Text = datascanlist.ScanlistName;

        }

       /// <summary>
       /// Redraws both grids from the lists. Row i of dgv_available shows
       /// usable_channel[i].ChannelID. Row i of dgv_member shows the 1-based position and the
       /// member's ChannelID. Every row past the end of a list is set to null; for example, with
       /// three members, member rows 0 to 2 show 1, 2, 3 and rows 3 to 15 are blank.
       /// </summary>
       private void loadData_adddev_scname_data_process()
        {
            if (usable_channel != null)
            {
                 // The loop runs over grid rows, not list items, so it relies on dgvRows_Process
                 // having made the grid at least as long as usable_channel.
                 for (int i  = 0;i < dgv_available.Rows.Count;i++)
                {
                   if(i < usable_channel.Count)
                   {
                     dgv_available.Rows[i].Cells[0].Value = usable_channel[i].ChannelID;
                   }
                   else
                   {
                     dgv_available.Rows[i].Cells[0].Value = null;
                   }
                 }
            }

            if (datascanlist != null)
            {
                for (int i = 0; i < dgv_member.Rows.Count; i++)
                {
                    if( i < datascanlist.ChannelInScan.Count)
                    {
                      dgv_member.Rows[i].Cells[0].Value = (i + 1);
                      dgv_member.Rows[i].Cells[1].Value = datascanlist.ChannelInScan[i].ChannelID;
                    }
                    else
                    {
                      dgv_member.Rows[i].Cells[0].Value = null;
                      dgv_member.Rows[i].Cells[1].Value = null;
                    }
                }
            }
        }
                                
        
        /// <summary>
        /// 在增减项目时刷新表格，在应该用NULL的情况下使用NULL
        /// </summary>
        void refresh_dgvvalue()
        {
            // Same fill as loadData_adddev_scname_data_process. Available rows take usable_channel
            // IDs, and member rows take the position and ID. Trailing rows are nulled, so entries
            // left over from a longer list disappear.
            if (usable_channel != null)
            {
                for (int i = 0; i < dgv_available.Rows.Count; i++)
                {
                    if (i < usable_channel.Count)
                    {
                        dgv_available.Rows[i].Cells[0].Value = usable_channel[i].ChannelID;
                    }
                    else
                    {
                        dgv_available.Rows[i].Cells[0].Value = null;
                    }
                }
            }

            if (datascanlist != null)
            {
                for (int i = 0; i < dgv_member.Rows.Count; i++)
                {
                    if (i < datascanlist.ChannelInScan.Count)
                    {
                        dgv_member.Rows[i].Cells[0].Value = (i + 1);
                        dgv_member.Rows[i].Cells[1].Value = datascanlist.ChannelInScan[i].ChannelID;
                    }
                    else
                    {
                        dgv_member.Rows[i].Cells[0].Value = null;
                        dgv_member.Rows[i].Cells[1].Value = null;
                    }
                }
            }
        }
        /// <summary>
        /// 添加默认下拉值；
        /// </summary>
        private void loadCbbItems()
        {
            // Builds the priority-channel choices. Item 0 is the Off entry in both branches, in
            // English or Chinese text depending on FormMain.GetLang. It is followed by each
            // ChannelID of data.listChannel in order, so item index k maps to element k-1 of that
            // list. With no channel list, only the Off entry exists.
            if (data.listChannel != null)
            {
                DateTime time = System.DateTime.Now;
                cbb_PriorChannel.Items.Clear();
                if (FormMain.GetLang() == "English")
                {
                    cbb_PriorChannel.Items.Add("Off");
                }
                else
                {
                    cbb_PriorChannel.Items.Add("无");
                }
                for (int i = 0; i < data.listChannel.Count; i++)
                {
                    cbb_PriorChannel.Items.Add(data.listChannel[i].ChannelID);
                }
            }
            else
            {
                cbb_PriorChannel.Items.Clear();
                if (FormMain.GetLang() == "English")
                {
                    cbb_PriorChannel.Items.Add("Off");
                }
                else
                {
                    cbb_PriorChannel.Items.Add("无");
                }
            }
        }
        /// <summary>
        /// 以防万一,所以bufForDat;
        /// </summary>
        private void loadData()
        {
            // Only upper bounds are clamped, and each limit is written back into datascanlist as
            // well: Flyback is capped at 5, Recovery and Stop at 10, and Scan_mode at 1, since
            // there are two mode items. Negative values pass through unchanged. Each resulting
            // value is then copied into bufForDat, the object the controls are bound to; for
            // example, a stored Flyback of 7.5 becomes 5 in both objects.
            if (datascanlist.Flyback > 5)
            {
                datascanlist.Flyback = 5;
            }
            bufForDat.Flyback = datascanlist.Flyback;
            if (datascanlist.Recovery > 10)
            {
                datascanlist.Recovery = 10;
            }
            bufForDat.Recovery = datascanlist.Recovery;
            if (datascanlist.Scan_mode > 1)
            {
                datascanlist.Scan_mode = 1;
            }
            bufForDat.Scan_mode = datascanlist.Scan_mode;
            if (datascanlist.Stop > 10)
            {
                datascanlist.Stop = 10;
            }
            bufForDat.Stop = datascanlist.Stop;
            // Channels in the Prior_Channel index start at 1, so with 20 channels the largest kept
            // value is 20; a value of 21 is reset to 0, the Off entry.
            if (datascanlist.Prior_Channel > all_channel.Count)
            {
                datascanlist.Prior_Channel = 0;
            }
            bufForDat.Prior_Channel = datascanlist.Prior_Channel;
            bufForDat.ScanlistName = datascanlist.ScanlistName;

        }
        /// <summary>
        /// 绑定控件；
        /// </summary>
        private void bingDingTheControls()
        {
            //初次使用时，还没有任何扫描表;
            cbb_flyback.DataBindings.Add("Text",bufForDat,"Flyback",false,DataSourceUpdateMode.OnPropertyChanged);
            // Each binding writes back to bufForDat as soon as the control property changes.
            // Flyback, Recovery and Stop bind Text to the double properties, so the binding
            // converts the item text. Scan_mode and Prior_Channel bind SelectedIndex, so they rely
            // on item order matching the stored indexes.
            cbb_Scan_mode.DataBindings.Add("SelectedIndex",bufForDat, "Scan_mode", false,DataSourceUpdateMode.OnPropertyChanged);
            cbb_Scan_recovery.DataBindings.Add("Text", bufForDat,"Recovery", false, DataSourceUpdateMode.OnPropertyChanged);
            cbb_stop.DataBindings.Add("Text", bufForDat, "Stop", false, DataSourceUpdateMode.OnPropertyChanged);
            cbb_PriorChannel.DataBindings.Add("SelectedIndex", bufForDat, "Prior_Channel", false, DataSourceUpdateMode.OnPropertyChanged);
            tb_scanname.DataBindings.Add("Text", bufForDat,"ScanlistName", false, DataSourceUpdateMode.OnPropertyChanged);          

        }
        /// <summary>
        /// 表格显示的行数控制
        /// </summary>
        private void dgvRows_Process()
        {
            // temp holds the starting row count, so the loop bound does not shift as rows are
            // added. Rows are added only while the grid is shorter than all_channel, and only up
            // to usable_channel's length. For example, with 16 rows, 20 channels and 3 members,
            // usable has 17 entries and one row is added. The grid never shrinks, so removed
            // channels leave blank trailing rows.
            int temp = dgv_available.Rows.Count;  //时间优化 dgv只增一次
            if (dgv_available.Rows.Count < all_channel.Count)
            {
                for (int i = 0; i < usable_channel.Count - temp; i++)
                {
                    this.dgv_available.Rows.Add(new DataGridViewRow());
                }
            }
        }
        /// <summary>
        /// 窗口加载事件；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScanlist_Load(object sender, EventArgs e)
        {
            //设置没获取权限的颜色
            ActiveControl = lb_ClearFocus;
            // While a grid lacks focus, its selection is drawn in the plain control colour with
            // black text, so a selected row does not look highlighted. The Enter and Leave
            // handlers switch between these colours and the highlight colours. Focus goes to
            // lb_ClearFocus at load, so neither grid starts focused.
            dgv_available.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_available.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv_member.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_member.DefaultCellStyle.SelectionForeColor = Color.Black; 
        }
        /// <summary>
        /// 添加一个成员；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            #region dgv_available清空后选中数据处理
            // A click on a blank padding row leaves a current cell whose value is null. Clearing
            // it makes the checks below see no selection, so nothing is added.
            if (dgv_available.CurrentCell != null && dgv_available.CurrentCell.Value == null)
            {
                dgv_available.CurrentCell = null;            
            }
            #endregion
            // The scan list holds at most 16 channels, the number of rows in dgv_member, so the
            // member row Count - 1 selected below exists after an add.
            if (datascanlist.ChannelInScan.Count < 16)
            {
                if ((dgv_available.CurrentCell != null) && (usable_channel.Count  > 0))
                { 
                    int Current = dgv_available.CurrentCell.RowIndex;
                    // The selected row's index is also the channel's index in usable_channel,
                    // because the grid is filled row by row from that list. The channel is
                    // appended to the end of the scan list and removed from the available list.
                    datascanlist.ChannelInScan.Add(usable_channel[dgv_available.CurrentCell.RowIndex]);
                    usable_channel.RemoveAt(dgv_available.CurrentCell.RowIndex);
                    dgvRows_Process();
                    // loadData re-copies the settings into bufForDat, and the next call redraws
                    // both grids from the changed lists.
                    loadData();

                    loadData_adddev_scname_data_process(); 
                     #region dgv_available中数据删除后选中对应的行数

                    // If the taken channel was the last one listed, its row is now blank, so
                    // selection moves up one row. For example, with five available channels and
                    // row 4 taken, rows 0 to 3 remain and row 3 is selected. If no channels
                    // remain, the selection is cleared.
                    if (dgv_available.CurrentCell.Value == null && usable_channel.Count != 0)
                    {
                        dgv_available.CurrentCell = dgv_available.Rows[Current - 1].Cells[0];
                    }
                    else if (usable_channel.Count == 0)
                    {
                        dgv_available.ClearSelection();
                    }
                    else
                    {
                        dgv_available.CurrentCell.Selected = true;
                    }
                
                    #endregion
                    #region dgv_member中数据添加后选中对应的行数
                    // The new member was appended, so it is selected at row Count - 1, which also
                    // makes the down button disabled below.
                    dgv_member.CurrentCell = dgv_member.Rows[(datascanlist.ChannelInScan.Count - 1)].Cells[0];
                    dgv_member.CurrentCell.Selected = true;
                    
                    btn_remove.Enabled = true;

					if (usable_channel.Count == 0)
						btn_add.Enabled = false;
					
					#endregion
                    // Up is enabled only when the current row is not the first, and down only when
                    // it is not the last member. The same rule is reapplied after every list
                    // change and on cell click.
                    if (dgv_member.CurrentCell.RowIndex > 0)
                        btn_up.Enabled = true;
                    else
                        btn_up.Enabled = false;
                     
                    if (dgv_member.CurrentCell.RowIndex < (datascanlist.ChannelInScan.Count - 1))
                        btn_down.Enabled = true; 
                else
						btn_down.Enabled = false;
					
                    // Moves focus to the member grid so its new selection shows in the highlight
                    // colours.
                    ActiveControl = dgv_member;
                }


            }
        }
        /// <summary>
        /// 移除一个成员；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_remove_Click(object sender, EventArgs e)
        {
            #region dgv_member清空后选中数据处理
            // A current cell on a blank row counts as no selection, so nothing is removed.
            if (dgv_member.CurrentCell !=null && dgv_member.CurrentCell.Value == null)
            {
                dgv_member.CurrentCell = null;            
            }
            #endregion
            if (dgv_member.CurrentCell != null && datascanlist.ChannelInScan.Count > 0)
            {
                int Current = dgv_member.CurrentCell.RowIndex;
                // moved keeps a reference to the channel so its new position can be found after
                // the available list is sorted.
                DataChannelInfo moved = datascanlist.ChannelInScan[Current];
                usable_channel.Add(datascanlist.ChannelInScan[dgv_member.CurrentCell.RowIndex]);

                usable_channel[usable_channel.Count - 1] = datascanlist.ChannelInScan[dgv_member.CurrentCell.RowIndex];
                datascanlist.ChannelInScan.RemoveAt(dgv_member.CurrentCell.RowIndex);
                // Sorts the available list with DataChannelInfo's default comparison, so the
                // returned channel may land anywhere in it rather than at the end.
                usable_channel.Sort();
                dgvRows_Process();
                loadData();
                loadData_adddev_scname_data_process(); 
                #region dgv_member中数据删除后选中对应的行数

                // If the removed member was the last one, its row is now blank and selection moves
                // up one row; for example, removing row 2 of three members selects row 1. If the
                // list is now empty, the selection is cleared.
                if (dgv_member.CurrentCell.Value == null && datascanlist.ChannelInScan.Count != 0)
                {
                    dgv_member.CurrentCell = dgv_member.Rows[Current - 1].Cells[0];
                }
                else if (datascanlist.ChannelInScan.Count == 0)
                {
                    dgv_member.ClearSelection();
                }
                else
                {
                    dgv_member.CurrentCell.Selected = true;
                }
                
                #endregion
                #region dgv_available中数据添加后选中对应的行数
                // Selects the returned channel at its sorted index, which is also its row because
                // the grid was just redrawn from usable_channel.
                dgv_available.CurrentCell = dgv_available.Rows[usable_channel.IndexOf(moved)].Cells[0];
                dgv_available.CurrentCell.Selected = true;
                btn_add.Enabled = true;

                if (datascanlist.ChannelInScan.Count == 0)
                {
                    btn_remove.Enabled = false;
                } 
                #endregion
                if (dgv_member.CurrentCell.RowIndex > 0)
                    btn_up.Enabled = true;
                else
                    btn_up.Enabled = false;

                if (dgv_member.CurrentCell.RowIndex < (datascanlist.ChannelInScan.Count - 1))
                    btn_down.Enabled = true;
                else
                    btn_down.Enabled = false;

                ActiveControl = dgv_available;
            }

        }
        /// <summary>
        /// 加载数据；
        /// </summary>
        /// <param name="data">扫描表数据；</param>
        /// <param name="channellist">信道数据；</param>
        public void loadForm(DataScanlist data, List<DataChannelInfo> channellist)
        {
            // This also replaces the static datascanlist, so after a reload all handlers write to
            // the new scan list.
            datascanlist = data;
            // Both lists are new copies, so adding or removing channels here does not change the
            // caller's channellist.
            all_channel = new List<DataChannelInfo>(channellist);
            /////////////清空all_channel的数量扫描表中不存在的信道用于防止编写文件时的索引越界
            usable_channel = new List<DataChannelInfo>(channellist);
            List<DataChannelInfo> remove_mem_ch = new List<DataChannelInfo>();

            // Membership is checked with List.Contains, which uses DataChannelInfo's equality.
            // Members missing from the full channel list are dropped from the scan list before
            // anything is shown, and the list returned by FormZone.RemoveAllDataCh replaces
            // ChannelInScan.
            for (int j = 0; j < datascanlist.ChannelInScan.Count; j++)
            {
                if (!all_channel.Contains(datascanlist.ChannelInScan[j]))
                {
                    remove_mem_ch.Add(datascanlist.ChannelInScan[j]);
                }
            }
            datascanlist.ChannelInScan = FormZone.RemoveAllDataCh(datascanlist.ChannelInScan, remove_mem_ch);
            remove_mem_ch.Clear();

            if (usable_channel != null)
            {
                // Collects every channel that is already a scan member, so it is removed from the
                // available list and not offered again on the left.
                for (int i = 0; i < datascanlist.ChannelInScan.Count; i++)
                {
                    if (usable_channel.Contains(datascanlist.ChannelInScan[i]))
                    {
                        remove_mem_ch.Add(datascanlist.ChannelInScan[i]);
                    }
                }
            }
            usable_channel = FormZone.RemoveAllDataCh(usable_channel, remove_mem_ch);

            // The grids are sized and filled before loadData2 selects the combo items, and the
            // button states below depend on the filled grids.
            dgvRows_Process();
            refresh_dgvvalue();
            loadData();
            loadData2();


            #region dgv内容为空时添加按钮状态管理
            // With no available channels nothing can be added; otherwise the first available row
            // starts selected and add is enabled.
            if (usable_channel.Count == 0 || usable_channel == null)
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
            #endregion
            #region dgv内容为空时移除按钮状态管理
            // With no members nothing can be removed; otherwise the first member row starts
            // selected and remove is enabled.
            if (datascanlist.ChannelInScan.Count == 0 || datascanlist.ChannelInScan == null)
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
            #endregion
            #region 上下移动按钮状态初始化
            // With the first member selected at load, up starts disabled. Down is enabled only
            // when the list has two or more members.
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.RowIndex <= 0)
            {
                btn_up.Enabled = false;
            }
            else
            {
                btn_up.Enabled = true;
            }

            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.RowIndex >= (datascanlist.ChannelInScan.Count - 1))
            {
                btn_down.Enabled = false;
            }
            else
            {
                btn_down.Enabled = true;
            } 
            #endregion
        }
        /// <summary>
        /// 上移；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_up_Click(object sender, EventArgs e)
        {
            #region dgv_member清空后选中数据处理
            if (dgv_member.CurrentCell != null && dgv_member.CurrentCell.Value == null)
            {
                dgv_member.CurrentCell = null ;
            }
            #endregion
            if (dgv_member.CurrentCell != null)
            {
                // Current is read before the swap because the current cell moves with the channel.
                int Current = dgv_member.CurrentCell.RowIndex;
                DataChannelInfo temp = new DataChannelInfo();
                if (dgv_member.CurrentCell != null)
                {
                    if (Current > 0)
                    {
                        // Swaps the member with the one above it and moves the current cell up
                        // with it. For example, members A, B, C with C selected become A, C, B
                        // with row 1 current, so both up and down are then enabled.
                        temp = datascanlist.ChannelInScan[Current];
                        datascanlist.ChannelInScan[Current] = datascanlist.ChannelInScan[Current - 1];
                        datascanlist.ChannelInScan[Current - 1] = temp;
                        #region Current等于dgv_member.Rows.Count - 1时选中处理
                        dgv_member.CurrentCell = dgv_member.Rows[Current - 1].Cells[1];
                        #endregion
                    }
                    if (dgv_member.CurrentCell.RowIndex > 0)
                        btn_up.Enabled = true;
                    else
                        btn_up.Enabled = false;

                    if (dgv_member.CurrentCell.RowIndex < (datascanlist.ChannelInScan.Count - 1))
                        btn_down.Enabled = true;
                    else
                        btn_down.Enabled = false;
                }

                // The settings copy and both grids are refreshed after the swap, so the member
                // grid shows the new order.
                loadData();
                loadData_adddev_scname_data_process();
                ActiveControl = dgv_member;
            }
        }

        /// <summary>
        /// 下移；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_down_Click(object sender, EventArgs e)
        {
            #region dgv_member清空后选中数据处理
            if (dgv_member.CurrentCell != null && dgv_member.CurrentCell.Value == null)
            {
                dgv_member.CurrentCell = null;
            }
            #endregion
            if (dgv_member.CurrentCell != null)
            {
                int Current = dgv_member.CurrentCell.RowIndex;
                DataChannelInfo temp = new DataChannelInfo();
                // Unlike btn_up, this also checks that the scan list is not null or empty before
                // swapping.
                if (datascanlist != null && datascanlist.ChannelInScan.Count != 0)
                {
                    // Only a member that is not the last can move down. It is exchanged with the
                    // next member, and the current cell follows it to row Current + 1.
                    if (Current < datascanlist.ChannelInScan.Count - 1)
                    {
                        temp = datascanlist.ChannelInScan[Current];
                        datascanlist.ChannelInScan[Current] = datascanlist.ChannelInScan[Current + 1];
                        datascanlist.ChannelInScan[Current + 1] = temp;
                        #region Current等于datascanlist.ChannelInScan.Count - 1时选中处理
                        dgv_member.CurrentCell = dgv_member.Rows[Current + 1].Cells[1];
                        #endregion
                    }
                    if (dgv_member.CurrentCell.RowIndex > 0)
                        btn_up.Enabled = true;
                    else
                        btn_up.Enabled = false;

                    if (dgv_member.CurrentCell.RowIndex < (datascanlist.ChannelInScan.Count - 1))
                        btn_down.Enabled = true;
                    else
                        btn_down.Enabled = false;

                }

                loadData();
                loadData_adddev_scname_data_process();

                ActiveControl = dgv_member;
            }
        }
        /// <summary>
        /// 文本框的改变表示扫描表名的改变（需要重新加载左侧面板树）；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_scanname_TextChanged(object sender, EventArgs e)
        {
            // The designer makes tb_scanname read-only, so this fires when code sets the text, for
            // example loadData2 or the binding, and copies it into the scan list.
            datascanlist.ScanlistName = tb_scanname.Text;
        }
        /// <summary>
        /// 下拉框的改变表示扫描模式的改变；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_Scan_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index of the chosen mode item, 0 or 1, is stored as the scan mode.
            datascanlist.Scan_mode = cbb_Scan_mode.SelectedIndex;
        }
        /// <summary>
        /// 下拉框的改变表示发射时间的改变；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_flyback_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen item's text is parsed back into a double with the en culture, reversing
            // the "0.0" formatting used in loadData2.
            datascanlist.Flyback = Double.Parse(cbb_flyback.Text, provider);
        }
        /// <summary>
        /// 下拉框的改变表示延时时间的改变；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_Scan_recovery_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsed the same way as Flyback; loadData caps this value at 10.
            datascanlist.Recovery = Double.Parse(cbb_Scan_recovery.Text, provider);
        }
        /// <summary>
        /// 下拉框的改变表示终端显示停显时间的改变；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_stop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsed the same way as Flyback; loadData caps this value at 10.
            datascanlist.Stop = Double.Parse(cbb_stop.Text, provider);
        }
        /// <summary>
        /// 扫描表中的内容的改变；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_member_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }
        /// <summary>
        /// 离开控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_scanname_Leave(object sender, EventArgs e)
        {
            // bufname is the name saved when the box gained focus. FormMain.frm.changetext is
            // called only if the current name differs from that saved value.
            if (bufname != tb_scanname.Text)
                FormMain.frm.changetext(tb_scanname.Text);
        }
        /// <summary>
        /// 优先信道改变；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_PriorChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the combo index unchanged: 0 for Off, or k for the k-th channel of the list.
            datascanlist.Prior_Channel = cbb_PriorChannel.SelectedIndex;
        }

        private void dgv_available_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// 获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_scanname_Enter(object sender, EventArgs e)
        {
            // Saves the name on entry so that tb_scanname_Leave can tell whether it changed.
            bufname = datascanlist.ScanlistName;
        }
        /// <summary>
        /// 当焦点处在dgv_available控件时
        /// </summary>

        private void dgv_available_Enter(object sender, EventArgs e)
        {
            // The focused grid shows its selection in the system highlight colours.
            dgv_available.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dgv_available.DefaultCellStyle.SelectionForeColor = Color.White;
        }
        /// <summary>
        /// 当焦点离开dgv_available控件时
        /// </summary>
   
        private void dgv_available_Leave(object sender, EventArgs e)
        {
            // The grid returns to the unhighlighted selection colours set at load.
            dgv_available.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_available.DefaultCellStyle.SelectionForeColor = Color.Black;
        }
        /// <summary>
        /// 当焦点处在dgv_member控件时
        /// </summary>
        private void dgv_member_Enter(object sender, EventArgs e)
        {
            // The focused grid shows its selection in the system highlight colours.
            dgv_member.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dgv_member.DefaultCellStyle.SelectionForeColor = Color.White;
        }
        /// <summary>
        /// 当焦点离开dgv_member控件时
        /// </summary>

        private void dgv_member_Leave(object sender, EventArgs e)
        {
            // The grid returns to the unhighlighted selection colours set at load.
            dgv_member.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            dgv_member.DefaultCellStyle.SelectionForeColor = Color.Black;
        }
                
        /// <summary>
        /// dgv_member单元格点击状态管理，根据点击处上下按钮不可用
        /// </summary>
        private void dgv_member_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on blank padding rows change nothing, so the buttons keep the state set for
            // the last real row.
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.Value == null)
            {
                return;
            }
            // Applies the same up and down rule as after an add, remove or move.
            if (dgv_member.CurrentCell.RowIndex > 0)
                btn_up.Enabled = true;
            else
                btn_up.Enabled = false;

            if (dgv_member.CurrentCell.RowIndex < (datascanlist.ChannelInScan.Count - 1))
                btn_down.Enabled = true;
            else
                btn_down.Enabled = false; 
        }
        /// <summary>
        /// 界面输入焦点
        /// </summary>
        private void FormScanlist_Enter(object sender, EventArgs e)
        {
            // When the form gains focus, a grid whose current cell is on a blank row shows no
            // selection.
            if (dgv_available.CurrentCell == null || dgv_available.CurrentCell.Value == null)
            {
                dgv_available.ClearSelection();
            }
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.Value == null)
            {
                dgv_member.ClearSelection();
            }
        }
        /// <summary>
        /// dgv_available选中行改变处理
        /// </summary>
        private void dgv_available_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // A row whose first cell is null is deselected as soon as its state changes, so
            // padding rows cannot stay selected.
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        }
        /// <summary>
        /// dgv_member选中行改变处理
        /// </summary>
        private void dgv_member_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The first member cell is the position number, which is null only on rows past the
            // end of the scan list.
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        }
        #region datagridview设置当前单元格为第一行
        /// <summary>
        /// Puts the current cell on the first row of each grid. Both grids get 16 rows from
        /// initialization_form during construction, so row 0 exists.
        /// </summary>
        public void dgvCurrentRowTo0()
        {
            dgv_available.CurrentCell = dgv_available.Rows[0].Cells[0];
            dgv_member.CurrentCell = dgv_member.Rows[0].Cells[0];
            
        }
        
        #endregion
    }
}
